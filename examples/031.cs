using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Melralia.Exceptions;

namespace Examples
{
    // 031 Melralia.Exceptions:
    //   message <outer> <inner> [<inner2>]   ExceptionHelper.GetAllExceptionMessage over a chain (repeats left out)
    //   roundtrip <code> <message>           serialize and deserialize each family's exception, print ToString and its own fields
    public static class Example031
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "message":
                    {
                        Exception chain = null;
                        for (int i = args.Length - 1; i >= 1; i--)
                            chain = new Melralia.Exceptions.ApplicationException(i, args[i], chain);
                        Console.WriteLine(ExceptionHelper.GetAllExceptionMessage(chain));
                        return 0;
                    }
                case "roundtrip":
                    {
                        int nCode = int.Parse(args[1]);
                        var repository = new Melralia.Exceptions.Repository.RepositoryItemNotFoundException(nCode, args[2]) { Path = "Melralia/Digital/Example", Name = "Color" };
                        var license = new Melralia.Exceptions.License.LicenseException(nCode, args[2]) { PublishDate = "2020-01-01", ExpiredDate = "2020-12-31" };
                        var coupon = new Melralia.Exceptions.Coupon.CouponValidationException(nCode, args[2]) { Reason = Melralia.Exceptions.Coupon.CouponValidationException.InvalidReasonTypeEnum.사용기간지남 };
                        var keyLock = new Melralia.Exceptions.KeyLock.UnauthenticatedKeyLockException(nCode, args[2], "KEY-1", "00:11:22:33:44:55", "OTHER-PC", "203.0.113.7", "10.0.0.7");
                        Exception[] exceptions = { new Melralia.Exceptions.ApplicationException(nCode, args[2]), repository, license, coupon, keyLock,
                            new Melralia.Exceptions.Certification.ExpiredPublicCertificationException(nCode, args[2]), new Melralia.Exceptions.Database.IncompatibleDatabaseException(nCode, args[2]),
                            new Melralia.Exceptions.Signature.SignedWithOtherCertificationException(nCode, args[2]), new MutexException(nCode, args[2]) };
                        foreach (Exception e in exceptions)
                        {
                            MemoryStream stream = new MemoryStream();
                            new BinaryFormatter().Serialize(stream, e);
                            stream.Position = 0;
                            Exception copy = (Exception)new BinaryFormatter().Deserialize(stream);
                            Console.WriteLine("{0} (base {1}): Code={2}", copy.GetType().FullName, copy.GetType().BaseType.Name, ((Melralia.Exceptions.ApplicationException)copy).Code);
                        }
                        Console.WriteLine(Copy(repository).Path + "/@" + Copy(repository).Name);
                        Console.WriteLine(Copy(license).PublishDate + " ~ " + Copy(license).ExpiredDate);
                        Console.WriteLine(Copy(coupon).Reason);
                        Console.WriteLine(Copy(keyLock).ToString().Split('\n')[0]);
                        return 0;
                    }
            }
            Console.WriteLine("usage: 031 message <outer> <inner>... | roundtrip <code> <message>");
            return 1;
        }

        static T Copy<T>(T e) where T : Exception
        {
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, e);
            stream.Position = 0;
            return (T)new BinaryFormatter().Deserialize(stream);
        }
    }
}
