/*
 * A ScriptableObject asset made from the Create menu that holds Android purchase settings: a
 * debug-log flag, an activity request code and two serialized product ID lists.
 */
using System;
using UnityEngine;

namespace Garnorex.Purchase
{
    /// <summary>
    /// PurchaseSettingScriptableObject
    /// </summary>
    [CreateAssetMenu(menuName = "ScriptableObject/PurchaseSetting", fileName = "PurchaseSetting")]
    public class PurchaseSetting: ScriptableObject
    {
        public bool enableAndroidPurchaseDebugLog = false;
        public Int32 androidPurchaseActivityRequestCode = 10001;
        
        [SerializeField] private string[] androidInappProductIds = new string[0];
        [SerializeField] private string[] androidSubsProductIds = new string[0];
        /// <summary>
        /// Returns the serialized array itself, so editing its elements changes the asset's data.
        /// </summary>
        public string[] InappProductIds => androidInappProductIds;
        public string[] SubsProductIds => androidSubsProductIds;
    }
}
