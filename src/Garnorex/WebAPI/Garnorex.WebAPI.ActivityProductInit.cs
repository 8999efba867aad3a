/*
 * Initial purchase state: the obtain code and buy count as ints, and the current and total prices
 * as strings defaulting to "0".
 */
using System;
using UnityEngine;

namespace Garnorex.WebAPI
{
	[Serializable]
	public class ActivityProductInit : GarnorexWebAPI.IAPIResultJson
	{
		public ActivityProductInit()
		{
		}

		[SerializeField]
		public int product_obtain_code;

		[SerializeField]
		private int buyed_times;

		[SerializeField]
		public string currentPrice = "0";

		[SerializeField]
		private string totalPrice = "0";
	}
}
