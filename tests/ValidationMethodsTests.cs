/*
 * Checks ValidationMethods.isNumeric against NumberStyles rules, along with empty, null and
 * non-numeric input.
 */
using System.Globalization;
using NUnit.Framework;
using ValidationControls;

namespace Tests
{
    [TestFixture]
    public class ValidationMethodsTests
    {
        ValidationMethods vm = new ValidationMethods();

        [Test]
        public void StylesAreAppliedExactlyAndEmptyOrTextIsNoNumber()
        {
            Assert.IsTrue(vm.isNumeric("12.50", NumberStyles.Number));
            Assert.IsFalse(vm.isNumeric("12.50", NumberStyles.Integer));
            Assert.IsTrue(vm.isNumeric("0.25", NumberStyles.AllowDecimalPoint));
            // AllowDecimalPoint alone allows neither a sign nor leading whitespace, while Integer
            // allows surrounding whitespace and a leading sign.
            Assert.IsFalse(vm.isNumeric("-0.25", NumberStyles.AllowDecimalPoint));
            Assert.IsFalse(vm.isNumeric(" 0.25", NumberStyles.AllowDecimalPoint));
            Assert.IsTrue(vm.isNumeric(" -12 ", NumberStyles.Integer));
            Assert.IsFalse(vm.isNumeric("", NumberStyles.Integer));
            Assert.IsFalse(vm.isNumeric(null, NumberStyles.Number));
            Assert.IsFalse(vm.isNumeric("System.Data.DataRow", NumberStyles.Integer));
            // The value is beyond the Int32 range, yet it counts as an integer.
            Assert.IsTrue(vm.isNumeric("634000000000000000", NumberStyles.Integer));
        }
    }
}
