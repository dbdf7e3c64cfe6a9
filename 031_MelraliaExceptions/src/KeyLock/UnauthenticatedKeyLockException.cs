/*
 * Authentication exception for a key lock check, carrying a shelved flag plus identifiers for this
 * machine's key lock and MAC addresses and for another machine's name and public and private IP
 * addresses. Public constructors come in two shapes: one supplies the five identity strings with
 * Shelved false, the other supplies only Shelved and leaves every identity string null. Both reach
 * a private constructor that passes code, message and inner exception to the base and assigns the
 * properties. The six values are serialized by name alongside the base data and prepended by
 * ToString.
 */
using System;
using System.Runtime.Serialization;

namespace Melralia.Exceptions.KeyLock
{
    [Serializable]
    public class UnauthenticatedKeyLockException : AuthenticationException
    {
        /// <summary>
        /// The only property with a public setter, so Shelved can change after construction; the
        /// other five are fixed once a constructor runs.
        /// </summary>
        public bool Shelved { get; set; }
        public string MyKeyLockID { get; private set; }
        public string MyMacAddresses { get; private set; }
        public string OtherMachineName { get; private set; }
        public string OtherPublicIPAddress { get; private set; }
        public string OtherPrivateIPAddress { get; private set; }

        //
        // outer exceptions should use these constructors.
        //

        public UnauthenticatedKeyLockException(int code, string message, string strMyKeyLockID, string strMyMacAddresses, string strOtherMachineName, string strOtherPublicIPAddress, string strOtherPrivateIPAddress)
            : this(code, message, false, strMyKeyLockID, strMyMacAddresses, strOtherMachineName, strOtherPublicIPAddress, strOtherPrivateIPAddress, null)
        {
        }

        /// <summary>
        /// Same as the overload above but keeps a causing exception; Shelved is still false.
        /// </summary>
        public UnauthenticatedKeyLockException(int code, string message, string strMyKeyLockID, string strMyMacAddresses, string strOtherMachineName, string strOtherPublicIPAddress, string strOtherPrivateIPAddress, Exception innerException)
            : this(code, message, false, strMyKeyLockID, strMyMacAddresses, strOtherMachineName, strOtherPublicIPAddress, strOtherPrivateIPAddress, innerException)
        {
        }

        /// <summary>
        /// Used when only the shelved state matters; all five identity properties stay null.
        /// </summary>
        public UnauthenticatedKeyLockException(int code, string message, bool bShelved)
            : this(code, message, bShelved, null, null, null, null, null, null)
        {
        }

        public UnauthenticatedKeyLockException(int code, string message, bool bShelved, Exception innerException)
            : this(code, message, bShelved, null, null, null, null, null, innerException)
        {
        }

        /// <summary>
        /// Private so that callers pick one of the two public shapes; it is the single place that
        /// assigns all six properties.
        /// </summary>
        private UnauthenticatedKeyLockException(int code, string message, bool bShelved, string strMyKeyLockID, string strMyMacAddresses, string strOtherMachineName, string strOtherPublicIPAddress, string strOtherPrivateIPAddress, Exception innerException)
            : base(code, message, innerException)
        {
            Shelved = bShelved;
            MyKeyLockID = strMyKeyLockID;
            MyMacAddresses = strMyMacAddresses;
            OtherMachineName = strOtherMachineName;
            OtherPublicIPAddress = strOtherPublicIPAddress;
            OtherPrivateIPAddress = strOtherPrivateIPAddress;
        }

        protected UnauthenticatedKeyLockException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Shelved = Convert.ToBoolean(info.GetString("Shelved"));
            // Each key matches a name written in GetObjectData; a missing key makes GetString
            // throw.
            MyKeyLockID = info.GetString("MyKeyLockID");
            MyMacAddresses = info.GetString("MyMacAddresses");
            OtherMachineName = info.GetString("OtherMachineName");
            OtherPublicIPAddress = info.GetString("OtherPublicIPAddress");
            OtherPrivateIPAddress = info.GetString("OtherPrivateIPAddress");
        }

        public override string ToString()
        {
            // Null identity values format as empty text, e.g. a shelved-only exception shows
            // "Shelved=True, MyKeyLockID=, ..." before a newline and the base text.
            return string.Format("Shelved={0}, MyKeyLockID={1}, MyMacAddresses={2}, OtherMachineName={3}, OtherPublicIPAddress={4}, OtherPrivateIPAddress={5}{6}{7}", Shelved, MyKeyLockID, MyMacAddresses, OtherMachineName, OtherPublicIPAddress, OtherPrivateIPAddress, Environment.NewLine, base.ToString());
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // These keys must differ from any names the base classes add, since SerializationInfo
            // rejects a duplicate name.
            info.AddValue("Shelved", Shelved);
            info.AddValue("MyKeyLockID", MyKeyLockID);
            info.AddValue("MyMacAddresses", MyMacAddresses);
            info.AddValue("OtherMachineName", OtherMachineName);
            info.AddValue("OtherPublicIPAddress", OtherPublicIPAddress);
            info.AddValue("OtherPrivateIPAddress", OtherPrivateIPAddress);
        }
    }
}
