/*
 * Serializable description of one product, the element type of ActivityBuy.obtain_product. Every
 * field is private with [SerializeField] and no accessors exist here, so the values are filled and
 * read back through serialization rather than from code.
 */
using System;
using UnityEngine;

namespace Garnorex.WebAPI
{
	[Serializable]
	public class ActivityBuyProduct : GarnorexWebAPI.IAPIResultJson
	{
		public ActivityBuyProduct()
		{
		}

		[SerializeField]
		private int product_id;

		[SerializeField]
		private int game_product_id;

		[SerializeField]
		private int game_id;

		[SerializeField]
		private int icon_id;

		[SerializeField]
		private int price;

		[SerializeField]
		private int stack;

		[SerializeField]
		private int total_stack;

		[SerializeField]
		private int purchase_limit;

		[SerializeField]
		private int refine;

		[SerializeField]
		private int grade;

		[SerializeField]
		private int slot;

		[SerializeField]
		private int product_category_id;

		/// <summary>
		/// String fields start empty, so a missing key leaves "" rather than null.
		/// </summary>
		[SerializeField]
		private string product_name = string.Empty;

		[SerializeField]
		private string product_type = string.Empty;

		[SerializeField]
		private string explain1 = string.Empty;

		[SerializeField]
		private string explain2 = string.Empty;

		[SerializeField]
		private string explain3 = string.Empty;

		[SerializeField]
		private string game_product_name = string.Empty;
	}
}
