// Stand-in for the Umeng analytics service (not rebuilt): each event is printed.
using System;

namespace Umeng
{
	public static class GA
	{
		public enum PaySource { 支付宝 }

		public static void Buy(string item, int amount, double price)
		{
			Console.WriteLine("GA.Buy item " + item + " amount " + amount + " price " + price);
		}

		public static void Pay(double cash, PaySource source, double coin)
		{
			Console.WriteLine("GA.Pay cash " + cash + " source " + source + " coin " + coin);
		}
	}
}
