/*
 * Wraps a serialized TicketItem array and exposes that same array read-only through ProductArray.
 */
using System;
using UnityEngine;

namespace Garnorex.WebAPI
{
	[Serializable]
	public class TicketList : GarnorexWebAPI.IAPIResultJson
	{
		public TicketList()
		{
		}

		public TicketItem[] ProductArray
		{
			get
			{
				return this.product;
			}
		}

		[SerializeField]
		private TicketItem[] product;
	}
}
