/*
 * Record nested in ActivityProductList.productLimitObtain. All its fields are private strings
 * defaulting to "0", including the ids, charge_user_flg and the _dt date fields. It has no
 * accessors, so it only carries serialized data.
 */
using System;
using UnityEngine;

namespace Garnorex.WebAPI
{
	[Serializable]
	public class ActivityProductLimitObtain : GarnorexWebAPI.IAPIResultJson
	{
		public ActivityProductLimitObtain()
		{
		}

		[SerializeField]
		private string history_product_obtain_id = "0";

		[SerializeField]
		private string product_obtain_type_id = "0";

		[SerializeField]
		private string distribution_id = "0";

		[SerializeField]
		private string user_id = "0";

		[SerializeField]
		private string product_id = "0";

		[SerializeField]
		private string product_sub_id = "0";

		[SerializeField]
		private string buyed_times = "0";

		[SerializeField]
		private string produce_buy_index = "0";

		[SerializeField]
		private string charge_user_flg = "0";

		/// <summary>
		/// The _dt fields also default to "0", so an absent timestamp reads as "0" rather than
		/// empty.
		/// </summary>
		[SerializeField]
		private string obtain_dt = "0";

		[SerializeField]
		private string cancel_dt = "0";

		[SerializeField]
		private string create_dt = "0";

		[SerializeField]
		private string update_dt = "0";
	}
}
