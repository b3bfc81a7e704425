using System.Collections.Generic;
using System.IO;
using Repository;
using Xunit;

namespace Tests
{
    public class ModelAdapterTests
    {
        static string Lang(string file)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(ModelAdapter).Assembly.Location), "Configs/Languages/ENG/" + file);
        }

        [Fact]
        public void TextsComeFromTheModelsLanguageFile()
        {
            var ui = ModelAdapter.ToModel<ModelForUI.barcode_2D.m_fmPhotoForm>();
            Assert.Equal("2D Photo", ui.FormText);
            Assert.Equal("Taking the photo failed", ui.Msg_FailedPhoto);

            string file = Lang("ModelForUI.barcode_2D.m_fmPhotoForm.txt");
            string shipped = File.ReadAllText(file);
            try
            {
                File.WriteAllText(file, shipped.Replace("btnBack=Back", "btnBack=Return"));
                Assert.Equal("Return", ModelAdapter.ToModel<ModelForUI.barcode_2D.m_fmPhotoForm>().btnBack);
            }
            finally { File.WriteAllText(file, shipped); }
        }

        // Screens compare button texts with these strings (Scan/Stop), so each shipped file must give
        // every property of its model a text of its own.
        [Fact]
        public void EveryShippedFileFillsItsModelWithDistinctTexts()
        {
            var asm = typeof(ModelForUI.barcode_2D.m_fmPhotoForm).Assembly;
            var toModel = typeof(ModelAdapter).GetMethod("ToModel", new System.Type[0]);
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(Lang("x")), "*.txt"))
            {
                var type = asm.GetType(Path.GetFileNameWithoutExtension(file), true);
                object ui = toModel.MakeGenericMethod(type).Invoke(null, null);
                var seen = new HashSet<string>();
                foreach (var p in type.GetProperties())
                    Assert.True(seen.Add((string)p.GetValue(ui, null)) && ((string)p.GetValue(ui, null)).Trim() != "", type + "." + p.Name);
            }
        }
    }
}
