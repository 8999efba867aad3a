/*
 * Response carrying a boolean result plus payment id, display name, total price, order id and
 * coins as strings defaulting to empty.
 */
using System;

namespace Garnorex.WebAPI
{
	[Serializable]
	public class PaypreRes : GarnorexWebAPI.IAPIResultJson
	{
		public PaypreRes()
		{
		}

		public bool result;

		public string onetime_payment_id = string.Empty;

		public string onetime_payment_name_display = string.Empty;

		public string price_total = string.Empty;

		public string order_id = string.Empty;

		public string coins = string.Empty;
	}
}
