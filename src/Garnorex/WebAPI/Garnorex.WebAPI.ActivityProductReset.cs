/*
 * Reset response; coin and result stay -1 unless deserialization sets them.
 */
using System;

namespace Garnorex.WebAPI
{
	[Serializable]
	public class ActivityProductReset : GarnorexWebAPI.IAPIResultJson
	{
		public ActivityProductReset()
		{
		}

		public int coin = -1;

		public int result = -1;
	}
}
