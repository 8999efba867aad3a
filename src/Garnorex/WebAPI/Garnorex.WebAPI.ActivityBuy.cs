/*
 * Serializable result of a buy request. [SerializeField] lets Unity's serializer fill the private
 * snake_case fields. Only product_id_index, product_obtain_code, purchase_next_price and
 * reset_coin are public, and obtain_product carries the bought items.
 */
using System;
using UnityEngine;

namespace Garnorex.WebAPI
{
	[Serializable]
	public class ActivityBuy : GarnorexWebAPI.IAPIResultJson
	{
		public ActivityBuy()
		{
		}

		[SerializeField]
		public int product_id_index;

		[SerializeField]
		public int product_obtain_code;

		[SerializeField]
		private int coin_remaining;

		[SerializeField]
		private int purchase_number;

		[SerializeField]
		private int product_price;

		[SerializeField]
		private int purchase_price;

		[SerializeField]
		private ActivityBuyProduct[] obtain_product;

		[SerializeField]
		private int buyed_times;

		[SerializeField]
		private int produce_buy_index;

		[SerializeField]
		public int purchase_next_price;

		/// <summary>
		/// Starts at -1, so a response without this key leaves it at -1.
		/// </summary>
		[SerializeField]
		public int reset_coin = -1;

		[SerializeField]
		private string purchase_datetime = string.Empty;
	}
}
