using System;

namespace CalcLib
{
    /// <summary>
    /// Sizes a forex position from public fields; every input defaults to -1, so each must be set
    /// before calling Lot().
    /// </summary>
    public class CalcLibrary
    {
        //Standart Lot size equal 100.000 BaseCurrency
        const double LotSize = 100000;
        //Inputted data
         public double
        AccSum = -1, //account size
        EnterPrice = -1, //entry point
        MinLot = -1; // minimal lot size
        public int
        EnterPriceDigits = -1; //enter price decimal places
        public double
        BaseQuote = -1,  // enter currency quote
        CurrQuote = -1,  // account currency quote
         StopLoss = -1,  //stop loss in pips
        Risk = -1; // Risk per position
        public int
        AccCurr = -1, //account currency
        EnterCurr = -1; // enter currency 
        //calculate pip size
        //returns pipsize in enterCurr
        private double PipPrice()
        {
            // Any EnterPriceDigits outside 1..6 leaves the pip step at 0, so the pip value is 0
            // and Lot() divides by zero.
            double enterCurrPipSize = 0;//returns pip size in enter currency 
            double enterPipStep = 0;
            //switch pip size by digits count
            switch (EnterPriceDigits)
            {
                case 1:
                    enterPipStep = 0.1;
                    break;
                case 2:
                    enterPipStep = 0.01;
                    break;
                case 3:
                    enterPipStep = 0.001;
                    break;
                case 4:
                    enterPipStep = 0.0001;
                    break;
                case 5:
                    enterPipStep = 0.00001;
                    break;
                case 6:
                    enterPipStep = 0.000001;
                    break;
            }

            //all possible variants of currency calculations
            //EnterCurr = 0 - BaseCurr/Quote etc. EURUSD or AUDCAD
            //EnterCurr = 1 - Quote/BaseCUrr using when funded by baseCurrnecy GBPJPY = AUDGBP*GBPJPY
            //EnterCurr = 2 - Quote/Quote using when funded by Quote EURCHF = USDCHF * EURUSD
            switch (EnterCurr)
            {
                case 0:
                    // Pip value for one standard lot, divided by entry price; with 4 digits and
                    // price 1.25, 100000*0.0001/1.25 = 8.
                    enterCurrPipSize = (LotSize * enterPipStep) / EnterPrice;
                    break;
                case 1:
                    enterCurrPipSize = LotSize * enterPipStep;
                    break;
                case 2:
                    enterCurrPipSize = (LotSize * enterPipStep * BaseQuote) / EnterPrice;
                    break;
                default:
                    // Unknown EnterCurr gives -1, which makes the final lot negative, so Lot()
                    // then returns MinLot.
                    enterCurrPipSize = -1;
                    break;
            }

            return enterCurrPipSize;

        }
        //calculates pip in both currency
        //returns pip sixe in AccCurrency
        private double PipSizeAccCurr()
        {
            //AccCurr - 0-USD,1-EUR,2-GBP,3-AUD,4-NZD,5-CAD,6-CHF
            double pipSizeAccCurr = 0;
            // Any AccCurr outside 0..6 leaves the result at 0, giving an infinite lot from the
            // division in Lot().
            switch (AccCurr)
            {
                //if account curr == enter USD
                case 0:

                    pipSizeAccCurr = PipPrice();
                    break;
                case 1:
                    pipSizeAccCurr = PipPrice() * CurrQuote;
                    break;
                case 2:
                    pipSizeAccCurr = PipPrice() * CurrQuote;
                    break;
                case 3:
                    // Cases 3 and 5 divide by CurrQuote while the others multiply, so CurrQuote
                    // must be quoted in the direction each case expects.
                    pipSizeAccCurr = PipPrice() / CurrQuote;
                    break;
                case 4:
                    pipSizeAccCurr = PipPrice() * CurrQuote;
                    break;
                case 5:
                    pipSizeAccCurr = PipPrice() / CurrQuote;
                    break;
                case 6:
                    pipSizeAccCurr = PipPrice() * CurrQuote;
                    break;

            }
            return pipSizeAccCurr;
        }
        //final method that do math work and returns lot
        public double Lot()
        {
            int digitsMinLot = 0; // how rounding position
            // Exact double comparison; a MinLot other than 0.01, 0.1 or 1 rounds to whole lots.
            if (MinLot == 0.01)
            {
                digitsMinLot = 2;
            }
            if (MinLot == 0.1)
            {
                digitsMinLot = 1;
            }
            if (MinLot == 1)
            {
                digitsMinLot = 0;
            }

            // Example: 10000 account, 2% risk, 50 pip stop, pip value 8 gives 200/400 = 0.5 lots.
            //calculates lot
            double lot = Math.Round(((AccSum * (Risk / 100)) / (StopLoss * PipSizeAccCurr())), digitsMinLot);
            //if lots size smaller then minlot size equal it
            if (lot < MinLot)
            {
                lot = MinLot;
            }
            return lot;
        }
    }
}
