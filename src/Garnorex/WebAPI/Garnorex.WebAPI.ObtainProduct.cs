/*
 * Obtained-product record with read-only accessors over three private serialized strings, which
 * the constructor sets empty.
 */
using System;
using UnityEngine;

namespace Garnorex.WebAPI
{
	[Serializable]
	public class ObtainProduct : GarnorexWebAPI.IAPIResultJson
	{
		public ObtainProduct()
		{
			this.product_name = string.Empty;
			this.game_id = string.Empty;
			this.game_product_name = string.Empty;
		}

		public string ProductName
		{
			get
			{
				return this.product_name;
			}
		}

		public string GameProductName
		{
			get
			{
				return this.game_product_name;
			}
		}

		/// <summary>
		/// Converts the stored game_id string to an int on each read.
		/// </summary>
		public int GameID
		{
			get
			{
				// An empty game_id gives 0. "12" gives 12, and a non-numeric value makes int.Parse
				// throw FormatException.
				if (this.game_id.Length > 0)
				{
					return int.Parse(this.game_id);
				}
				return 0;
			}
		}

		[SerializeField]
		private string product_name;

		[SerializeField]
		private string game_id;

		[SerializeField]
		private string game_product_name;
	}
}
