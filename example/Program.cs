using System;
using CalcLib;

//EURUSD at 1.0850 on a USD account of 5000, risking 1% over a 25 pip stop
CalcLibrary calc = new CalcLibrary
{
    AccSum = 5000, Risk = 1, StopLoss = 25, EnterPrice = 1.0850, EnterPriceDigits = 4,
    EnterCurr = 0, AccCurr = 0, MinLot = 0.01
};
Console.WriteLine("Lot: " + calc.Lot());
