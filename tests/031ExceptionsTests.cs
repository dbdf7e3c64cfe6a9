using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Melralia.Exceptions;
using Xunit;

namespace Tests
{
    public class ExceptionsTests
    {
        static T RoundTrip<T>(T e) where T : Exception
        {
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, e);
            stream.Position = 0;
            return (T)new BinaryFormatter().Deserialize(stream);
        }

        [Fact]
        public void CodeAndFamilyFieldsSurviveSerialization()
        {
            var repository = RoundTrip(new Melralia.Exceptions.Repository.DuplicateRepositoryItemException(3, "중복") { Path = "a/b", Name = "c" });
            Assert.Equal(3, repository.Code);
            Assert.Equal("a/b", repository.Path);
            Assert.Equal("c", repository.Name);
            Assert.StartsWith("Code=3" + Environment.NewLine, repository.ToString());

            var license = RoundTrip(new Melralia.Exceptions.License.LicenseException(4, "만료") { ExpiredDate = "2020-12-31" });
            Assert.Equal("2020-12-31", license.ExpiredDate);
            Assert.Null(license.PublishDate);

            var certification = RoundTrip(new Melralia.Exceptions.Certification.ExpiredPublicCertificationException(5, "만료") { RawData = "raw" });
            Assert.Equal("raw", certification.RawData);
            Assert.Equal(5, certification.Code);

            var coupon = RoundTrip(new Melralia.Exceptions.Coupon.CouponValidationException(6, "쿠폰") { Reason = Melralia.Exceptions.Coupon.CouponValidationException.InvalidReasonTypeEnum.사용보류 });
            Assert.Equal(Melralia.Exceptions.Coupon.CouponValidationException.InvalidReasonTypeEnum.사용보류, coupon.Reason);

            Assert.Equal(7, RoundTrip(new Melralia.Exceptions.Database.IncompatibleDatabaseException(7, "버전")).Code);
            Assert.Equal(8, RoundTrip(new SingletonException(8, "있음")).Code);
        }

        [Fact]
        public void KeyLockExceptionKeepsShelvedAndMachineDetails()
        {
            var shelved = RoundTrip(new Melralia.Exceptions.KeyLock.UnauthenticatedKeyLockException(1, "보류", true));
            Assert.True(shelved.Shelved);
            Assert.Null(shelved.OtherMachineName);

            var inUse = RoundTrip(new Melralia.Exceptions.KeyLock.UnauthenticatedKeyLockException(2, "사용 중", "KEY", "MAC", "PC", "PUB", "PRI"));
            Assert.False(inUse.Shelved);
            Assert.Equal("PC", inUse.OtherMachineName);
            Assert.StartsWith("Shelved=False, MyKeyLockID=KEY, MyMacAddresses=MAC, OtherMachineName=PC, OtherPublicIPAddress=PUB, OtherPrivateIPAddress=PRI" + Environment.NewLine + "Code=2", inUse.ToString());
            Assert.IsAssignableFrom<AuthenticationException>(inUse);
        }

        [Fact]
        public void AllExceptionMessageListsTheChainWithoutRepeats()
        {
            Exception chain = new Melralia.Exceptions.ApplicationException("바깥", new InvalidOperationException("안쪽", new Exception("안쪽")));
            Assert.Equal("Melralia.Exceptions.ApplicationException" + Environment.NewLine + "바깥" + Environment.NewLine + "--------- 내부 예외 ---------" + Environment.NewLine + "System.InvalidOperationException" + Environment.NewLine + "안쪽", ExceptionHelper.GetAllExceptionMessage(chain));
            Assert.Equal(string.Empty, ExceptionHelper.GetAllExceptionMessage(null));
        }
    }
}
