using System;
using System.IO;
using Melralia.Digital.SystemRepository;
using Melralia.Exceptions;
using Melralia.Exceptions.Repository;
using Xunit;

namespace Tests
{
    public class SystemRepositoryTests
    {
        const string Key = "48F20D29-041D-4bcf-AC7B-3F50DCE07F4A";
        readonly string m_strPath = "Melralia/Digital/T030/P" + Guid.NewGuid().ToString("N");

        [Fact]
        public void WrittenItemIsReadBackThroughRepositoryAndRepositoryManager()
        {
            using (IRepository repository = new Repository(Key, OpenTypeEnum.ReadAndWrite))
                repository.Set(m_strPath, "색", "파랑");
            using (IRepository repository = new Repository(Key, OpenTypeEnum.Read))
            {
                Assert.Equal("파랑", repository.Get(m_strPath, "색"));
                Assert.Equal("기본", repository.Get(m_strPath, "없음", "기본"));
            }
            Assert.True(RepositoryManager.IsExistItem(m_strPath, "색"));
            Assert.Equal("파랑", RepositoryManager.GetItemValue(m_strPath, "색"));
            Assert.Contains("<P", File.ReadAllText(RepositoryProperty.FilePath));
        }

        [Fact]
        public void WrongKeyAndWritesOnAReadInstanceAreRefused()
        {
            Assert.Throws<AuthenticationException>(() => new Repository("00000000-0000-0000-0000-000000000000"));
            Assert.Throws<AuthenticationException>(() => new Repository2(Key, OpenTypeEnum.Read));
            using (IRepository repository = new Repository(Key, OpenTypeEnum.Read))
            {
                Assert.Throws<AuthorityException>(() => repository.Set(m_strPath, "a", "b"));
                Assert.Throws<AuthorityException>(() => repository.Get(m_strPath, "a", true));
            }
        }

        [Fact]
        public void MissingItemsThrowWithPathAndNameOrGiveEmptyLists()
        {
            using (IRepository repository = new Repository(Key, OpenTypeEnum.Read))
            {
                RepositoryItemNotFoundException e = Assert.Throws<RepositoryItemNotFoundException>(() => repository.Get(m_strPath, "없음"));
                Assert.Equal(m_strPath, e.Path);
                Assert.Equal("없음", e.Name);
                Assert.Empty(repository.GetItemList(m_strPath));
                Assert.Throws<RepositoryFormatException>(() => repository.Exists("", "a"));
            }
        }

        [Fact]
        public void ItemsAreRenamedAndPathsListedAndRemoved()
        {
            using (IRepository repository = new Repository(Key, OpenTypeEnum.ReadAndWrite))
            {
                repository.Set(m_strPath, "old", "1");
                repository.Set(m_strPath + "/Child", "c", "2");
                repository.Update(m_strPath, "old", "new");
                Assert.Equal(new[] { "new" }, repository.GetItemList(m_strPath));
                Assert.Equal(new[] { "Child" }, repository.GetPathList(m_strPath));
                repository.Remove(m_strPath + "/Child");
                Assert.False(repository.Exists(m_strPath + "/Child"));
                Assert.Null(repository.Get(m_strPath, "auto", true));
                Assert.True(repository.Exists(m_strPath, "auto"));
            }
        }

        [Fact]
        public void NavigatorWalksItemsAndChildren()
        {
            using (IRepository repository = new Repository(Key, OpenTypeEnum.ReadAndWrite))
                repository.Set(m_strPath + "/Child", "c", "2");
            using (IRepository repository = new Repository(Key, OpenTypeEnum.Read))
            using (IRepositoryNavigator navigator = repository.CreateNavigator())
            {
                Assert.True(navigator.MoveTo(m_strPath));
                Assert.True(navigator.MoveToFirstChild());
                Assert.Equal(m_strPath + "/Child", navigator.Current.Path);
                Assert.True(navigator.MoveToFirstItem());
                Assert.Equal("c", navigator.Current.Name);
                Assert.Equal("2", navigator.Current.Value);
            }
        }

        [Fact]
        public void ExportedPathIsImportedBackAndOnlyRepFilesAreAccepted()
        {
            string strFile = Path.Combine(Path.GetTempPath(), "t030_" + Guid.NewGuid().ToString("N") + ".rep");
            using (IRepository repository = new Repository(Key, OpenTypeEnum.ReadAndWrite))
            {
                repository.Set(m_strPath, "이름", "값");
                repository.ExportToFile(m_strPath, strFile);
                repository.Remove(m_strPath);
                repository.ImportFromFile(strFile);
                Assert.Equal("값", repository.Get(m_strPath, "이름"));
                Assert.Throws<Melralia.Exceptions.Repository.RepositoryException>(() => repository.ExportToFile(m_strPath, Path.ChangeExtension(strFile, ".txt")));
            }
        }

        [Fact]
        public void RestoreFromABackupUndoesLaterEditsAndStays()
        {
            string strFile = Path.Combine(Path.GetTempPath(), "t030_" + Guid.NewGuid().ToString("N") + ".bak");
            using (IRepository repository = new Repository(Key, OpenTypeEnum.ReadAndWrite))
                repository.Set(m_strPath, "k", "1");
            using (IRepository repository = new Repository(Key, OpenTypeEnum.ReadAndWrite))
            {
                repository.BackupToFile(strFile);
                repository.Set(m_strPath, "k", "2");
                repository.RestoreFromFile(strFile);
                Assert.Equal("1", repository.Get(m_strPath, "k"));
            }
            using (IRepository repository = new Repository(Key, OpenTypeEnum.Read))
                Assert.Equal("1", repository.Get(m_strPath, "k"));
        }

        [Fact]
        public void SecondGenerationStoreKeepsItsOwnFileAndOnlyVirtualMode()
        {
            const string Key2 = "64C5BC60-DB65-4977-A51E-49A5F1676603";
            using (IRepository repository = new Repository2(Key2, OpenTypeEnum.ReadAndWrite))
            {
                repository.Set(m_strPath, "k", "v2");
                Assert.Equal(Path.GetFullPath(RepositoryProperty.FilePath2), repository.Path);
            }
            using (IRepository repository = new Repository2(Key2, OpenTypeEnum.Read))
                Assert.Equal("v2", repository.Get(m_strPath, "k"));
            Assert.Throws<NotSupportedException>(() => new Repository2(Key2, OpenTypeEnum.Read, false));
        }

        [Fact]
        public void ApplicationPathsGoToTheLocalStoreWhenSplit()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "t030_" + Guid.NewGuid().ToString("N"));
            string strOutput = DigitalTests.RunExample("030 local " + strFolder + " T030 폭 800");
            Assert.Contains("Path = " + Path.Combine(strFolder, "LRepository.dzr"), strOutput);
            Assert.Contains("<T030 폭=\"800\" />", File.ReadAllText(Path.Combine(strFolder, "LRepository.dzr"), System.Text.Encoding.GetEncoding(949)));
        }

        [Fact]
        public void VirtualPathAndNameListsRedirectItems()
        {
            string strOutput = DigitalTests.RunExample("030 virtual Old New 이전 이후 Melralia/Digital/T030/Old/Sub 값");
            Assert.Contains("as written: Melralia/Digital/T030/Old/Sub/@이전 exists=False", strOutput);
            Assert.Contains("stored at: Melralia/Digital/T030/New/Sub/@이후 = 값", strOutput);
        }

        [Fact]
        public void CorruptStoreIsRestoredFromItsBackup()
        {
            string strName = "M" + Guid.NewGuid().ToString("N");
            DigitalTests.RunExample("030 set Melralia/Digital/T030 " + strName + " 1");
            string strOutput = DigitalTests.RunExample("030 restore Melralia/Digital/T030 " + strName);
            Assert.Contains("KeyLock, Certification, Ticket, Coupon", strOutput);
            Assert.Contains("Melralia/Digital/T030/@" + strName + " exists: False", strOutput);
        }
    }
}
