/*
 * Names three button states; ButtonNormal, the first, is the enum's default value zero.
 */
namespace BrateTec.Class
{
    public enum ButtonStyle
    {
        ButtonNormal,
        ButtonFocuse,
        ButtonPress

    }
}
