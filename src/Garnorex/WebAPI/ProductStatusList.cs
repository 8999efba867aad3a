using System;
using UnityEngine;

namespace Garnorex.WebAPI {
    /// <summary>
    /// 商品ステータスリスト
    /// </summary>
    [Serializable]
    public class ProductStatusList : GarnorexWebAPI.IAPIResultJson {
        /// <summary>
        /// コイン数
        /// </summary>
        [SerializeField]
        private int coin;

        /// <summary>
        /// 商品の個数
        /// </summary>
        [SerializeField]
        private int product_number;

        /// <summary>
        /// 商品配列
        /// </summary>
        [SerializeField]
        private ProductStatus[] product;

        /// <summary>
        /// コイン数取得
        /// </summary>
        public int TicketNum {
            get { return coin; }
        }

        /// <summary>
        /// 商品の個数を取得
        /// </summary>
        public int ProductNum {
            // product_number is taken from the reply as sent. It is never compared with the length
            // of ProductArray, so callers should not assume the two agree.
            get { return product_number; }
        }

        /// <summary>
        /// 商品配列を取得
        /// </summary>
        public ProductStatus[] ProductArray {
            // This returns the deserialized array itself, not a copy, so changes to its elements
            // are visible to every reader.
            get { return product; }
        }
    }


    /// <summary>
    /// 商品のステータス情報
    /// </summary>
    [Serializable]
    public class ProductStatus : GarnorexWebAPI.IAPIResultJson {
        /// <summary>
        /// 商品ID
        /// </summary>
        [SerializeField]
        private int product_id;

        /// <summary>
        /// ゲームID
        /// </summary>
        [SerializeField]
        private int game_id;

        /// <summary>
        /// 値段
        /// </summary>
        [SerializeField]
        private int price;

        /// <summary>
        /// コイン獲得コード
        /// </summary>
        [SerializeField]
        private string product_obtain_code = string.Empty;

        /// <summary>
        /// 商品ID取得
        /// </summary>
        public int ProductID {
            get { return product_id; }
        }

        /// <summary>
        /// ゲームID取得
        /// </summary>
        public int GameID {
            // Unlike ProductList, game_id here is a plain int field, so no parsing happens and
            // there is no parse failure.
            get { return game_id; }
        }

        /// <summary>
        /// 値段取得
        /// </summary>
        public int Price {
            get { return price; }
        }

        /// <summary>
        /// コイン獲得コード
        /// </summary>
        public ObtainCode ProductObtainCode {
            // Same parse rule as ProductList: an empty code throws, and an unknown number is cast
            // without any check.
            get { return (ObtainCode)int.Parse(product_obtain_code); }
        }
    }
}
