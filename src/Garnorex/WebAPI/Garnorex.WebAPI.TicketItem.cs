/*
 * One payment entry, the element type of TicketList.ProductArray, with ids, names, codes, price,
 * validity and daily counters. The public fields have no initializers, so absent strings stay null
 * and numbers 0. The flags mix types: delete_flg and valid_flg are strings while is_valid is a
 * bool.
 */
using System;

namespace Garnorex.WebAPI
{
	[Serializable]
	public class TicketItem : GarnorexWebAPI.IAPIResultJson
	{
		public TicketItem()
		{
		}

		public int onetime_payment_way_id;

		public string onetime_payment_way_name;

		public string onetime_payment_way_code;

		public int payment_tax_type_id;

		public int onetime_payment_type_id;

		public int onetime_payment_category_id;

		public string onetime_payment_type_code;

		public string onetime_payment_type_name;

		public int onetime_payment_id;

		public string onetime_payment_name;

		public string onetime_payment_name_display;

		public string spmode_site_id;

		public string product_id_key;

		public int point;

		/// <summary>
		/// A float here, whereas PaypreRes.price_total is a string.
		/// </summary>
		public float price_total;

		public string product_id;

		public string delete_flg;

		public string update_dt;

		public string site_id;

		public string onetime_payment_explain;

		public string display_order;

		public string valid_flg;

		public bool is_valid;

		public int daily_limit;

		public int today_paid_count;
	}
}
