using System.Windows.Forms;
using Xunit;

namespace Cal9.Tests
{
    public class CalculatorTests
    {
        [Fact]
        public void Keys_by_mouse_show_their_pressed_picture_and_add()
        {
            Ui.Run(() =>
            {
                Calculator.Fresh();
                Assert.True(Calculator.Mouse("B1", "B2", "Bplus", "B3"));
                Assert.Null(Calculator.S.B1.Image);
                Calculator.Mouse("Bequal");
                Assert.Equal("15", Calculator.Display());
            });
        }

        [Fact]
        public void Keys_by_keyboard_multiply_and_a_second_point_is_ignored()
        {
            Ui.Run(() =>
            {
                Calculator.Fresh();
                Ui.Call(Calculator.S, "OnKeyDown", new KeyEventArgs(Keys.D7));
                Assert.NotNull(Calculator.S.B7.Image);
                Ui.Call(Calculator.S, "OnKeyUp", new KeyEventArgs(Keys.D7));
                Assert.Null(Calculator.S.B7.Image);
                Calculator.Key(Keys.Multiply, Keys.NumPad6, Keys.Return);
                Assert.Equal("42", Calculator.Display());
                Calculator.Key(Keys.Delete, Keys.D1, Keys.OemPeriod, Keys.Decimal, Keys.D5, Keys.Add, Keys.D1, Keys.Return);
                Assert.Equal("2.5", Calculator.Display());
                // Straight after =: an operator goes on from the result, a number then = repeats the last
                // operation, and a number then an operator starts a new calculation.
                Calculator.Key(Keys.X, Keys.D4, Keys.Return);
                Assert.Equal("10", Calculator.Display());
                Calculator.Key(Keys.D7, Keys.Return);
                Assert.Equal("28", Calculator.Display());
                Calculator.Key(Keys.D7, Keys.X, Keys.D6, Keys.Return);
                Assert.Equal("42", Calculator.Display());
            });
        }

        [Fact]
        public void Display_shows_commas_point_minus_and_E_for_a_division_by_zero()
        {
            Ui.Run(() =>
            {
                Calculator.Fresh();
                Calculator.Mouse("B1", "B2", "B3", "B4", "B5", "B6", "B7");
                Assert.Equal("1,234,567", Calculator.Display());
                Calculator.Mouse("Bc", "B1", "B2", "B3", "B4", "Bpoint", "B5", "Binvert");
                Assert.Equal("-1,234.5", Calculator.Display());
                Calculator.Mouse("Bc", "B1", "Bdivide", "B0", "Bequal");
                Assert.Equal("E", Calculator.Display());
                Calculator.Key(Keys.D1, Keys.Divide, Keys.D1, Keys.D0, Keys.D0, Keys.D0, Keys.D0, Keys.D0, Keys.Return);
                Assert.Equal("1E-05", main.cal.Disp.disp_val);
                Assert.EndsWith("E05", Calculator.Display());
            });
        }

        [Fact]
        public void Functions_root_square_inverse_percent_backspace_00_and_CE()
        {
            Ui.Run(() =>
            {
                Calculator.Fresh();
                Calculator.Mouse("B9", "Bsqrt");
                Assert.Equal("3", Calculator.Display());
                Calculator.Mouse("Bpower2");
                Assert.Equal("9", Calculator.Display());
                Calculator.Mouse("Bc", "B4", "Bdiv1x");
                Assert.Equal("0.25", Calculator.Display());
                Calculator.Mouse("Bc", "B1", "B2", "B3", "Bbacksp");
                Assert.Equal("12", Calculator.Display());
                Calculator.Mouse("B00", "Bplus", "B7", "Bce", "B5", "Bequal");
                Assert.Equal("1,205", Calculator.Display());
                Calculator.Mouse("Bc", "B2", "B00", "Bmultiply", "B1", "B0", "Bpercent");
                Assert.Equal("20", Calculator.Display());
            });
        }

        [Fact]
        public void Memory_adds_subtracts_recalls_clears_and_shows_its_mark()
        {
            Ui.Run(() =>
            {
                Calculator.Fresh();
                Calculator.Mouse("B5", "Bmplus");
                Assert.Equal("M 5", Calculator.Display());
                Calculator.Mouse("Bc", "B2", "Bmminus", "Bce", "Bmr");
                Assert.Equal("M 3", Calculator.Display());
                Calculator.Mouse("Bplus", "B1", "Bequal");
                Assert.Equal("M 4", Calculator.Display());
                Calculator.Mouse("Bmc");
                Assert.Equal("4", Calculator.Display());
            });
        }

        [Fact]
        public void Rounding_and_decimal_places_apply_to_results()
        {
            Ui.Run(() =>
            {
                Calculator.Fresh();
                Calculator.Places(30);
                Calculator.Mouse("B2", "Bdivide", "B3", "Bequal");
                Assert.Equal("0.67", Calculator.Display());
                Calculator.Mouse("Bc", "B2", "Binvert", "Bdivide", "B3", "Bequal");
                Assert.Equal("-0.67", Calculator.Display());
                Calculator.Mouse("Bdn", "Bc", "B2", "Bdivide", "B3", "Bequal");
                Assert.Equal("0.66", Calculator.Display());
                Calculator.Mouse("Bup", "Bc", "B1", "Bdivide", "B3", "Bequal");
                Assert.Equal("0.34", Calculator.Display());
                Calculator.Places(24);
                Calculator.Mouse("B54", "Bc", "B2", "Bdivide", "B3", "Bequal");
                Assert.Equal("0.6667", Calculator.Display());
                Calculator.Places(48);
                Calculator.Mouse("Bc", "B2", "Bdivide", "B3", "Bequal");
                Assert.Equal("1.", Calculator.Display());
                Calculator.Places(15);
                Calculator.Mouse("Bc", "B2", "Bdivide", "B3", "Bequal");
                Assert.Equal("0.66666666666", Calculator.Display());
                Calculator.Places(55);
                Calculator.Mouse("Bc", "B1", "B5", "B0", "Bplus", "B2", "B7", "B5", "Bequal");
                Assert.Equal("4.25", Calculator.Display());
                Calculator.Places(15);
            });
        }
    }
}
