/*
 * Newtonsoft model for a purchases response: a sandbox flag, a reference string, active and
 * inactive purchase lists, and optional exception text. Initializers supply empty strings and
 * lists, and NullValueHandling.Ignore skips explicit JSON nulls, so those defaults survive a null.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace LanviTix.WinUI.Services.Models.Registration.EndpointResponses
{
    internal class DataPurchasesResult
    {

        [JsonProperty("sandbox", NullValueHandling = NullValueHandling.Ignore)]
        public bool Sandbox { get; set; }

        [JsonProperty("_ref", NullValueHandling = NullValueHandling.Ignore)]
        public string Ref { get; set; } = string.Empty;

        /// <summary>
        /// No Ignore setting here, so a JSON null for purchases replaces the empty default with
        /// null, while a missing key keeps it.
        /// </summary>
        [JsonProperty("purchases")]
        public Purchases Purchases { get; set; } = new Purchases();

        /// <summary>
        /// Not serialized; true only for non-empty exception text, so an absent or null key, which
        /// keeps the empty default, reads false.
        /// </summary>
        [JsonIgnore]
        public bool HasException => !string.IsNullOrEmpty(Exception);

        [JsonProperty("exception", NullValueHandling = NullValueHandling.Ignore)]
        public string Exception { get; set; } = string.Empty;
    }

    /// <summary>
    /// Both lists start empty; a null for either key is skipped and leaves the empty list in place.
    /// </summary>
    public class Purchases
    {
        [JsonProperty("active", NullValueHandling = NullValueHandling.Ignore)]
        public List<Active> Active { get; set; } = new List<Active>();

        [JsonProperty("inactive", NullValueHandling = NullValueHandling.Ignore)]
        public List<Inactive> Inactive { get; set; } = new List<Inactive>();
    }

    /// <summary>
    /// One current purchase; PurchaseDate stays null when absent, and ProductId and TransactionId
    /// fall back to empty strings.
    /// </summary>
    public class Active
    {
        [JsonProperty("purchase_date", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? PurchaseDate { get; set; }
        
        [JsonProperty("product_id", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductId { get; set; } = string.Empty;

        [JsonProperty("is_eligible_for_trial", NullValueHandling = NullValueHandling.Ignore)]
        public bool IsEligibleForTrial { get; set; } = false;

        [JsonProperty("transaction_id", NullValueHandling = NullValueHandling.Ignore)]
        public string TransactionId { get; set; } = string.Empty;
    }
    /// <summary>
    /// Same fields as Active plus ExpirationDate and ExpirationIntent; IsEligibleForTrial has no
    /// initializer and defaults to false.
    /// </summary>
    public class Inactive
    {
        [JsonProperty("purchase_date", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? PurchaseDate { get; set; }
        [JsonProperty("expiration_date", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ExpirationDate { get; set; }

        [JsonProperty("is_eligible_for_trial", NullValueHandling = NullValueHandling.Ignore)]
        public bool IsEligibleForTrial { get; set; }

        [JsonProperty("product_id", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductId { get; set; } = string.Empty;
        [JsonProperty("transaction_id", NullValueHandling = NullValueHandling.Ignore)]
        public string TransactionId { get; set; } = string.Empty;
        [JsonProperty("expiration_intent", NullValueHandling = NullValueHandling.Ignore)]
        public string ExpirationIntent { get; set; } = string.Empty;
    }
}
