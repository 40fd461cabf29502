/*
 * Age attestation states; not_provided is 0 and so is the unset default.
 */
namespace LanviTix.WinUI.Core.Enums.PhotoShare;

public enum AgeAttestStatus {
    not_provided,
    over_13,
    over_16,
    over_18,
    birthdate
}
