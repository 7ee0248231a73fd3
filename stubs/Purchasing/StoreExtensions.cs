// Stand-in for Unity IAP's store extensions (UnityEngine.Purchasing): IExtensionProvider and
// IAppleExtensions. With billing unavailable a restore reports failure on the next frame.
using System;

namespace UnityEngine.Purchasing
{
    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : class;
    }

    public interface IAppleExtensions
    {
        void RestoreTransactions(Action<bool> callback);
    }

    class UnavailableStore : IExtensionProvider, IAppleExtensions
    {
        public T GetExtension<T>() where T : class
        {
            return this as T;
        }

        public void RestoreTransactions(Action<bool> callback)
        {
            StoreAnswer.Later(() => callback(false));
        }
    }

    // Runs a store answer on the next frame, then goes.
    class StoreAnswer : MonoBehaviour
    {
        Action _Answer;

        public static void Later(Action answer)
        {
            new GameObject("StoreAnswer").AddComponent<StoreAnswer>()._Answer = answer;
        }

        void Update()
        {
            Action answer = _Answer;
            _Answer = null;
            Destroy(gameObject);
            if (answer != null)
                answer();
        }
    }
}
