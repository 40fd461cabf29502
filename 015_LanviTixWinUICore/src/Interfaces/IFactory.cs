/*
 * Generic factory contract whose single Create method returns a T.
 */
namespace LanviTix.WinUI.Core.Interfaces;

public interface IFactory<T> {
    T Create();
}
