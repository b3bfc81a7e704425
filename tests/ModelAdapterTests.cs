/*
 * Checks that form captions are read from the per-model English text files next to the test
 * assembly when a form is built, and that every shipped file fills its model type with non-empty,
 * pairwise different strings. The first test edits a shipped file and restores it in a finally, so
 * the edit lasts only for one form's construction.
 */
using System.Collections.Generic;
using System.IO;
using Repository;
using Xunit;

namespace Tests
{
    public class ModelAdapterTests
    {
        /// <summary>
        /// Builds the path of a file in the English language folder beside the assembly that holds
        /// ModelAdapter; Lang("x") is used only for its directory.
        /// </summary>
        static string Lang(string file)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(ModelAdapter).Assembly.Location), "Configs/Languages/ENG/" + file);
        }

        [Fact]
        public void ScreenCaptionsComeFromTheModelsLanguageFile()
        {
            Ui.Device();
            using (var f = new Light.FormLight())
            {
                f.Show();
                Assert.Equal("Flashlight", f.Text);
                Assert.Equal("Light On", Ui.Get<System.Windows.Forms.Control>(f, "chbOpen").Text);
            }

            // The file is rewritten and put back in finally, so a failed assert still leaves the
            // shipped text for later tests; the new caption on a new form shows the text is taken
            // from the file.
            string file = Lang("ModelForUI.Light.m_fmLight.txt");
            string shipped = File.ReadAllText(file);
            try
            {
                File.WriteAllText(file, shipped.Replace("btnOpen=Light On", "btnOpen=Torch On"));
                using (var f = new Light.FormLight())
                {
                    f.Show();
                    Assert.Equal("Torch On", Ui.Get<System.Windows.Forms.Control>(f, "chbOpen").Text);
                }
            }
            finally { File.WriteAllText(file, shipped); }
        }

        // Screens compare button texts with these strings (Scan/Stop), so each shipped file must give
        // every property of its model a text of its own.
        [Fact]
        public void EveryShippedFileFillsItsModelWithDistinctTexts()
        {
            var asm = typeof(ModelForUI.barcode_2D.m_fmPhotoForm).Assembly;
            // Takes the parameterless ToModel overload by reflection so it can be closed over each
            // model type found by file name; GetType with true throws when a file has no matching
            // type.
            var toModel = typeof(ModelAdapter).GetMethod("ToModel", new System.Type[0]);
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(Lang("x")), "*.txt"))
            {
                var type = asm.GetType(Path.GetFileNameWithoutExtension(file), true);
                object ui = toModel.MakeGenericMethod(type).Invoke(null, null);
                var seen = new HashSet<string>();
                // HashSet.Add returns false on a repeated text, so a duplicate or blank value
                // fails with a message naming the type and property.
                foreach (var p in type.GetProperties())
                    Assert.True(seen.Add((string)p.GetValue(ui, null)) && ((string)p.GetValue(ui, null)).Trim() != "", type + "." + p.Name);
            }
        }
    }
}
