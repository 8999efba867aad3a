/*
 * Product list response: public product array, obtain code, next price, date_remain and
 * reset_coin, plus private coin, buy count and the nested limit-obtain record.
 */
using System;
using UnityEngine;

namespace Garnorex.WebAPI
{
	[Serializable]
	public class ActivityProductList : GarnorexWebAPI.IAPIResultJson
	{
		public ActivityProductList()
		{
		}

		[SerializeField]
		public int product_obtain_code;

		[SerializeField]
		private int coin;

		[SerializeField]
		private int buyed_times;

		[SerializeField]
		public int purchase_next_price;

		[SerializeField]
		public ActivityProduct[] product;

		[SerializeField]
		public int date_remain;

		/// <summary>
		/// Defaults to 1 here, while ActivityBuy.reset_coin defaults to -1.
		/// </summary>
		[SerializeField]
		public int reset_coin = 1;

		[SerializeField]
		private ActivityProductLimitObtain productLimitObtain;
	}
}
