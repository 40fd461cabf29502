/*
 * Request body that sends active and inactive purchase lists together with a token and cid,
 * serialized by Newtonsoft. Each instance gets its own Ref, a new GUID written as 32 hex digits
 * without hyphens, set once at construction.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace LanviTix.WinUI.Services.Models.Registration
{
    public class PurchasePutData
    {
        [JsonProperty("ref")]
        public string Ref { get; } = Guid.NewGuid().ToString("N");

        private PurchasePutData()
        {
        }

        /// <summary>
        /// The only public way to build one; Token and Cid are get-only, so they are fixed here,
        /// while Ref comes from its initializer.
        /// </summary>
        public PurchasePutData(string token, string cid) : this()
        {
            Token = token;
            Cid = cid;
        }

        [JsonProperty("token")]
        public string Token { get; }

        [JsonProperty("cid")]
        public string Cid { get; }

        [JsonProperty("payload")]
        public PurchasePutPayload Payload { get; set; }
    }

    public class PurchasePutPayload
    {
        [JsonProperty("active")]
        public List<PurchaseInfo> Active { get; set; }

        [JsonProperty("inactive")]
        public List<PurchaseInfo> Inactive { get; set; }
    }

    /// <summary>
    /// Three constructors: empty, id only, or id with expiry, the last chaining to the id-only one.
    /// </summary>
    public class PurchaseInfo
    {
        public PurchaseInfo()
        {

        }

        public PurchaseInfo(string id)
        {
            Id = id;
        }

        public PurchaseInfo(string id, DateTimeOffset expireOn) : this(id)
        {
            ExpirationDate = expireOn;
        }

        [JsonProperty("product_id")]
        public string Id { get; set; }

        /// <summary>
        /// DefaultValueHandling.Ignore on the optional fields drops them from the output when null,
        /// while product_id is always written, even as null.
        /// </summary>
        [JsonProperty("purchase_date", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTimeOffset? PurchaseDate { get; set; }

        [JsonProperty("transaction_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string TransactionId { get; set; }

        [JsonProperty("expiration_date", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTimeOffset? ExpirationDate { get; set; }

        [JsonProperty("proof", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Proof { get; set; }

        [JsonProperty("package_id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string AppPackageID { get; set; }
    }
}
