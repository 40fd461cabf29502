/*
 * Provisioning states; an unset value reads as Complete, the 0 member.
 */
namespace LanviTix.WinUI.Core.Enums.PhotoShare;

public enum PhotoShareProvisioningStatus {
    Complete,
    InProgress,
    Failed
}
