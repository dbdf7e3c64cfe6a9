// Stand-in for the Pkcs11Interop high-level API (old Pkcs11/Slot/Session classes) over a PKCS#11 security-token
// library. The token device can't be had here: the library reports no slot with a token present, so callers take
// their own "no token connected" path. Only the members the suite calls are here.
using System;
using System.Collections.Generic;

namespace Net.Pkcs11Interop.Common
{
    public enum CKA : uint { CKA_CLASS = 0x00000000, CKA_VALUE = 0x00000011, CKA_ID = 0x00000102 }

    public enum CKO : uint { CKO_CERTIFICATE = 0x00000001 }
}

namespace Net.Pkcs11Interop.HighLevelAPI
{
    using Net.Pkcs11Interop.Common;

    /// <summary>A PKCS#11 library loaded by file name; its slots hold no token.</summary>
    public class Pkcs11 : IDisposable
    {
        public Pkcs11(string libraryPath, bool useOsLocking)
        {
            LibraryPath = libraryPath;
        }

        public string LibraryPath { get; private set; }

        /// <summary>Slots; with tokenPresent only those holding a token, which here is none.</summary>
        public List<Slot> GetSlotList(bool tokenPresent)
        {
            return tokenPresent ? new List<Slot>() : new List<Slot> { new Slot() };
        }

        public void Dispose() { }
    }

    public class Slot
    {
        public Session OpenSession(bool readOnly)
        {
            return new Session();
        }
    }

    /// <summary>A session on an empty token: it finds no objects.</summary>
    public class Session : IDisposable
    {
        public List<ObjectHandle> FindAllObjects(List<ObjectAttribute> attributes)
        {
            return new List<ObjectHandle>();
        }

        public List<ObjectAttribute> GetAttributeValue(ObjectHandle handle, List<CKA> attributes)
        {
            throw new ArgumentException("No such object on the token.", "handle");
        }

        public void Dispose() { }
    }

    public class ObjectHandle
    {
    }

    public class ObjectAttribute
    {
        private readonly byte[] _value;

        public ObjectAttribute(CKA type, CKO value)
        {
            Type = type;
            _value = BitConverter.GetBytes((uint)value);
        }

        public CKA Type { get; private set; }

        public byte[] GetValueAsByteArray()
        {
            return _value;
        }
    }
}
