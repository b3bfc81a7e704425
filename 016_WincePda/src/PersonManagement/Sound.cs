/*
 * Stateless static wrappers: each call passes one SoundFile.SoundType to
 * PDA_Common.SoundFile.PlaySound, and frmMain's Read uses them to signal its result.
 */
namespace PersonManagement
{
  /// <summary>
  /// 提示音:写卡成功与出错(PDA_Common.SoundFile 的声音)
  /// </summary>
  public class Sound
  {
    public static void Play()
    {
      PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Success);
    }

    public static void MessageBeepError()
    {
      PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Error);
    }
  }
}
