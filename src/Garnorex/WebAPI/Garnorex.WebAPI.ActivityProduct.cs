/*
 * One product entry in ActivityProductList.product. Every field is a string that defaults to "0",
 * including numeric ones such as price, display_order and daily_purchase_limit, so callers must
 * parse them. Only buyed, product_id and game_inside_id are public.
 */
using System;
using UnityEngine;

namespace Garnorex.WebAPI
{
	[Serializable]
	public class ActivityProduct : GarnorexWebAPI.IAPIResultJson
	{
		public ActivityProduct()
		{
		}

		[SerializeField]
		public string buyed = "0";

		[SerializeField]
		public string product_id = "0";

		[SerializeField]
		private string platform_id = "0";

		[SerializeField]
		private string game_product_id = "0";

		[SerializeField]
		public string game_inside_id = "0";

		[SerializeField]
		private string icon_id = "0";

		/// <summary>
		/// product_name also defaults to "0", not to an empty string.
		/// </summary>
		[SerializeField]
		private string product_name = "0";

		[SerializeField]
		private string display_order = "0";

		[SerializeField]
		private string product_category_id = "0";

		[SerializeField]
		private string product_sub_category_id = "0";

		[SerializeField]
		private string product_type_id = "0";

		[SerializeField]
		private string subscription_payment_type_id = "0";

		[SerializeField]
		private string explain1 = "0";

		[SerializeField]
		private string price = "0";

		[SerializeField]
		private string daily_purchase_limit = "0";
	}
}
