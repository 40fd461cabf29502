/*
 * Vote states with explicit values 0 to 2, so reordering the members leaves their numbers
 * unchanged.
 */
namespace LanviTix.WinUI.Core.Enums.PhotoShare;

public enum PhotoShareVote {
    None = 0,
    Like = 1,
    Unlike = 2
}
