/*
 * Checks how TextBoxRegex and ComboBoxRegex judge their text against RegexCheck pattern flags and
 * a pattern string. The checks cover ranges, numeric and blank rules, phone numbers, a custom
 * regex and length limits, and how a failure is reported. Every text box goes through Box for
 * setup and Valid for a check, so each case is one assignment of Text followed by IsTextValid.
 */
using System;
using IXSANIX.Core.Controls;
using Xunit;

namespace IXSANIX.Core.Controls.Tests
{
    public class RegexControlsTests
    {
        /// <summary>
        /// Builds a text box with AllowEmpty, PatternString and Pattern set in that order.
        /// AllowEmpty defaults to true, so only the password case turns it off.
        /// </summary>
        private static TextBoxRegex Box(RegexCheck.Patterns pattern, string patternString, bool allowEmpty = true)
        {
            TextBoxRegex box = new TextBoxRegex();
            box.AllowEmpty = allowEmpty;
            box.PatternString = patternString;
            box.Pattern = pattern;
            return box;
        }

        /// <summary>
        /// Text is assigned before asking, so any handler on TextInvalidEvent also fires here.
        /// </summary>
        private static bool Valid(TextBoxRegex box, string text)
        {
            box.Text = text;
            return box.IsTextValid();
        }

        [Fact]
        public void PatternsOfTheRegistrationAndSettingsFormsAcceptAndRejectTheRightInput()
        {
            // Age/height range boxes of the search and registration forms.
            TextBoxRegex range = Box(RegexCheck.Patterns.IntegerRange, "0-220");
            // The range is inclusive. With "0-220", 220 passes and 221 fails, and a decimal or a
            // word is rejected before any range check.
            Assert.True(Valid(range, "220"));
            Assert.False(Valid(range, "221"));
            Assert.False(Valid(range, "3.5"));
            Assert.False(Valid(range, "abc"));

            // Registration dialog age: number, no space, within the unit's range.
            TextBoxRegex age = Box(RegexCheck.Patterns.CheckNum | RegexCheck.Patterns.NoSpace | RegexCheck.Patterns.CheckRange, "0-150");
            Assert.True(Valid(age, "45"));
            Assert.False(Valid(age, "151"));
            Assert.False(Valid(age, "4 5"));

            // Merge/modify form: whole numbers only unless IsDouble is added (kPa pressure).
            TextBoxRegex whole = Box(RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsInteger, "0-300");
            Assert.True(Valid(whole, "120"));
            // IsInteger rejects "12.5", while the kPa box below swaps in IsDouble. That box
            // accepts one decimal place and still enforces its 0-40 bound, so 40.1 fails.
            Assert.False(Valid(whole, "12.5"));
            TextBoxRegex kpa = Box(RegexCheck.Patterns.Normal | RegexCheck.Patterns.IsNumeric | RegexCheck.Patterns.IsDouble, "0-40");
            Assert.True(Valid(kpa, "12.5"));
            Assert.False(Valid(kpa, "40.1"));

            // Password dialog: text required.
            TextBoxRegex nonBlank = Box(RegexCheck.Patterns.NonBlank, "", false);
            Assert.True(Valid(nonBlank, "admin"));
            // Text made only of spaces counts as blank, so it is rejected.
            Assert.False(Valid(nonBlank, "   "));

            TextBoxRegex phone = Box(RegexCheck.Patterns.Phone, "");
            Assert.True(Valid(phone, "+86 (010) 1234-5678"));
            Assert.False(Valid(phone, "12a45"));

            // Rate fee: the form's own regex in PatternString.
            TextBoxRegex fee = Box(RegexCheck.Patterns.NumberWithDecimalPoint, @"^(([1-9][0-9]{0,3}[\\.|,][0-9]{0,2})|([0-9][\\.|,][0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$");
            // The pattern allows at most two digits after the separator, so "25.50" passes and
            // "25.505" fails.
            Assert.True(Valid(fee, "25.50"));
            Assert.False(Valid(fee, "25.505"));

            TextBoxRegex userId = Box(RegexCheck.Patterns.NoComma, "");
            // With InputLength 4, "abcde" (5 characters) fails on length alone, because it has no
            // comma.
            userId.InputLength = 4;
            Assert.True(Valid(userId, "ab"));
            Assert.False(Valid(userId, "a,b"));
            Assert.False(Valid(userId, "abcde"));
        }

        [Fact]
        public void InvalidTextRaisesTextInvalidEventWithTheBoxAndColoursIt()
        {
            TextBoxRegex box = Box(RegexCheck.Patterns.IntegerRange, "1-10");
            // If the event never fires, received stays null and the next assertion throws, failing
            // the test.
            TextInvalidEventArgs received = null;
            box.TextInvalidEvent += (sender, args) => received = args;

            box.Text = "99";

            Assert.Same(box, received.ErrorControl);
            Assert.False(((IRegex)received.ErrorControl).IsTextValid());
            // A failed check also sets the box's BackColor to InvalidTextBackColor.
            Assert.Equal(box.InvalidTextBackColor, box.BackColor);
        }

        [Fact]
        public void TextValidatedThrowsOrIsEmptyForInvalidText()
        {
            TextBoxRegex box = Box(RegexCheck.Patterns.NoComma, "", false);
            box.ExceptionMessage = "no comma";
            box.Text = "a,b";
            // By default, reading TextValidated on invalid text throws InvalidTextException
            // carrying ExceptionMessage.
            Assert.Equal("no comma", Assert.Throws<InvalidTextException>(() => box.TextValidated).Message);

            box.UseInvalidTextException = false;
            // With the exception turned off, invalid text reads as an empty string, and valid text
            // comes back unchanged.
            Assert.Equal("", box.TextValidated);
            box.Text = "ab";
            Assert.Equal("ab", box.TextValidated);
        }

        [Fact]
        public void ComboBoxRegexChecksItsTextThroughRegexCheck()
        {
            ComboBoxRegex combo = new ComboBoxRegex();
            // Pattern is set before PatternString here, the reverse of Box, and the check still
            // works.
            combo.Pattern = RegexCheck.Patterns.DigitsNumericalRange;
            combo.PatternString = "1-12";
            combo.Text = "7";
            Assert.True(combo.IsTextValid());
            combo.Text = "13";
            Assert.False(combo.IsTextValid());
            combo.ExceptionMessage = "1 to 12";
            Assert.Equal("1 to 12", Assert.Throws<InvalidTextException>(() => combo.TextValidated).Message);
        }
    }
}
