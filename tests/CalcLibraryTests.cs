using Xunit;

namespace CalcLib.Tests
{
    public class CalcLibraryTests
    {
        //the example from the file's comments: pip value 8, 200 risked over a 50 pip stop
        static CalcLibrary Example()
        {
            return new CalcLibrary
            {
                AccSum = 10000, Risk = 2, StopLoss = 50, EnterPriceDigits = 4, EnterPrice = 1.25,
                EnterCurr = 0, AccCurr = 0, MinLot = 0.01
            };
        }

        [Fact]
        public void LotOfTheDocumentedExample()
        {
            Assert.Equal(0.5, Example().Lot());
        }

        //EnterCurr 1: pip value 10, no division by the price; 2: 10 * 1.5 / 1.25 = 12;
        //an unknown code gives a negative lot, so MinLot comes back
        [Theory]
        [InlineData(1, 0.4)]
        [InlineData(2, 0.33)]
        [InlineData(7, 0.01)]
        public void EnterCurrencyKinds(int enterCurr, double expected)
        {
            CalcLibrary calc = Example();
            calc.EnterCurr = enterCurr;
            calc.BaseQuote = 1.5;
            Assert.Equal(expected, calc.Lot());
        }

        //AccCurr 1 multiplies the pip value 8 by CurrQuote (16), AccCurr 3 divides it (4)
        [Theory]
        [InlineData(1, 0.25)]
        [InlineData(3, 1)]
        public void AccountCurrencyConversion(int accCurr, double expected)
        {
            CalcLibrary calc = Example();
            calc.AccCurr = accCurr;
            calc.CurrQuote = 2;
            Assert.Equal(expected, calc.Lot());
        }

        //200 / (15 * 8) = 1.666...
        [Theory]
        [InlineData(0.1, 1.7)]
        [InlineData(1, 2)]
        public void LotRoundsToMinLotStep(double minLot, double expected)
        {
            CalcLibrary calc = Example();
            calc.StopLoss = 15;
            calc.MinLot = minLot;
            Assert.Equal(expected, calc.Lot());
        }

        //1 / (50 * 8) = 0.0025 rounds to 0, below MinLot
        [Fact]
        public void LotBelowMinLotComesBackAsMinLot()
        {
            CalcLibrary calc = Example();
            calc.AccSum = 50;
            Assert.Equal(0.01, calc.Lot());
        }
    }
}
