using System;
using UnityEngine;

namespace Garnorex.WebAPI
{
    /// <summary>
    /// 商品リストクラス
    /// </summary>
    [Serializable]
    public class ProductList : GarnorexWebAPI.IAPIResultJson
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        [SerializeField]
        private int product_id;

        /// <summary>
        /// 値段
        /// </summary>
        [SerializeField]
        private int price;

        /// <summary>
        /// コイン数
        /// </summary>
        [SerializeField]
        private int coin;

        /// <summary>
        /// ゲームID
        /// </summary>
        [SerializeField]
        private string game_id = string.Empty;

        /// <summary>
        /// コイン獲得コード
        /// </summary>
        [SerializeField]
        private string product_obtain_code = string.Empty;

        /// <summary>
        /// 商品ID取得
        /// </summary>
        public int ProductID
        {
            // The private field names match the reply's JSON keys. Renaming a field stops it from
            // being filled.
            get { return product_id; }
        }

        /// <summary>
        /// ゲームID取得
        /// </summary>
        public int GameID
        {
            // game_id is held as a string and parsed on every read. An empty or non-numeric value
            // throws FormatException, so read this only after the server has filled the field.
            get { return int.Parse(game_id); }
        }

        /// <summary>
        /// 値段取得
        /// </summary>
        public int Price
        {
            get { return price; }
        }

        /// <summary>
        /// コイン数取得
        /// </summary>
        public int TicketNum
        {
            get { return coin; }
        }

        /// <summary>
        /// コイン獲得コード
        /// </summary>
        public ObtainCode ProductObtainCode
        {
            // int.Parse throws on an empty code. The enum cast does not check the range, so a
            // number with no matching ObtainCode member passes through unchanged.
            get { return (ObtainCode)int.Parse(product_obtain_code); }
        }
    }
}
