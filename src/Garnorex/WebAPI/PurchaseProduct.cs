/*
 * Holds a purchase response filled by Unity's serializer: the obtained products array and a
 * numeric obtain code sent as a string, parsed on read.
 */
using System;
using UnityEngine;

namespace Garnorex.WebAPI {
    /// <summary>
    /// 商品結果クラス
    /// </summary>
    [Serializable]
    public class PurchaseProduct : GarnorexWebAPI.IAPIResultJson {
        /// <summary>
        /// 獲得商品配列
        /// </summary>
        [SerializeField]
        private ObtainProduct[] obtain_product;

        /// <summary>
        /// 商品獲得コード
        /// </summary>
        [SerializeField]
        private string product_obtain_code = string.Empty;

        /// <summary>
        /// 商品獲得コード
        /// </summary>
        public ObtainCode ProductObtainCode {
            // int.Parse throws if the string is empty or non-numeric; any parsed integer is cast
            // unchecked.
            get { return (ObtainCode)int.Parse(product_obtain_code); }
        }

        /// <summary>
        /// 商品情報取得
        /// </summary>
        public ObtainProduct Product {
            // Only the first obtained product is exposed; a missing or empty array yields null.
            get { return obtain_product != null && obtain_product.Length > 0 ? obtain_product[0] : null; }
        }
    }
}
