using System;
using System.Globalization;
using System.Reflection;
using SelsaLor.GlobalResources.Properties;
using Xunit;

namespace ValtaTec.Tests
{
    public class GlobalResourcesTests
    {
        [Fact]
        public void Properties_ReturnTheirTextWithEscapedCharactersAndLineBreaks()
        {
            Assert.Equal("No valid license found.", Resources.NoValidLic);
            // The property must return three ampersands, not their escaped form in the resource
            // file.
            Assert.Equal("&&&", Resources.AAA);
            Assert.Equal("Not Checked", UICtrlResources.StatusbarLicInfo);
            Assert.Equal("The Menu you are inserting is similar to an existing Menu for the variable which is at\n\n[{0}]\n\n\n\n"
                + "Would you like to place your menu\n   << Above existing menu \n   >> Below existing menu\n   At Bottom",
                UICtrlResources.MenuAboveBelowDialogPrompt);
        }

        [Theory]
        [InlineData(typeof(Resources))]
        [InlineData(typeof(UICtrlResources))]
        public void EveryStringProperty_HasItsText(Type resources)
        {
            foreach (PropertyInfo property in resources.GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                if (property.PropertyType == typeof(string))
                {
                    // The type test skips ResourceManager and Culture, so only text properties are
                    // checked.
                    Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), property.Name);
                }
            }
        }

        [Fact]
        public void Properties_FallBackToTheNeutralTextForAnotherCulture()
        {
            // Culture is static and shared by all tests. Restoring it in finally keeps a failure
            // from leaking de-DE into other tests.
            CultureInfo culture = UICtrlResources.Culture;
            UICtrlResources.Culture = new CultureInfo("de-DE");
            try
            {
                // This holds only while no de-DE resources exist.
                Assert.Equal("Not Checked", UICtrlResources.StatusbarLicInfo);
            }
            finally
            {
                UICtrlResources.Culture = culture;
            }
        }
    }
}
