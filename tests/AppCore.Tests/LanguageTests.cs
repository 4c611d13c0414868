/*
 * Checks how a Language loaded for one code behaves: it translates controls by form and control
 * name, leaves the typed text of a text box alone, falls back to the key for unknown texts, and
 * gives other text after Load switches the code.
 */
using System.Windows.Forms;
using AppLanguage;
using Xunit;

namespace AppCore.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void TranslatesLabelsButNotInputsAndFallsBackToTheKey()
        {
            Language language = new Language("de");
            Assert.Equal("Deutsch", language.NameNative);
            Assert.Equal("en", language.Languages()["English"]);

            Form form = new Form { Name = "FormSelectLanguage" };
            Label label = new Label { Name = "labelLanguage" };
            TextBox box = new TextBox { Name = "labelLanguage", Text = "typed" };
            // Null, a number and the Language itself go through TranslateObject without throwing,
            // and the TextBox has the label's name, so only its type keeps "typed".
            foreach (object item in new object[] { null, 5, language, label, box })
                language.TranslateObject(form, item);
            string german = label.Text;
            Assert.NotEqual("labelLanguage", german);
            Assert.Equal("typed", box.Text);
            Assert.Equal("noSuchKey", language.TranslateText("AppTexte", "noSuchKey"));

            language.Load("en");
            language.TranslateObject(form, label);
            Assert.Equal("English", language.NameNative);
            Assert.NotEqual(german, label.Text);
        }
    }
}
