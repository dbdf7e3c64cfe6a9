using Melralia.Digital.SystemRepository;

namespace Melralia.BravoVex.Windows.Forms
{
    /// <summary>설치 정보 저장소(Melralia.Digital.SystemRepository)의 경로와 항목을 읽고 씁니다. 호출마다 저장소를 열고 닫습니다.</summary>
    public static class Repository
    {
        private const string Key = "48F20D29-041D-4bcf-AC7B-3F50DCE07F4A";

        private static Melralia.Digital.SystemRepository.Repository Open(OpenTypeEnum type)
        {
            return new Melralia.Digital.SystemRepository.Repository(Key, type);
        }

        public static bool IsExistPath(string path)
        {
            using (var repository = Open(OpenTypeEnum.Read)) return repository.Exists(path);
        }

        public static void CreatePath(string path)
        {
            using (var repository = Open(OpenTypeEnum.ReadAndWrite)) repository.Create(path);
        }

        public static bool IsExistItem(string path, string name)
        {
            return RepositoryManager.IsExistItem(path, name);
        }

        public static void CreateItem(string path, string name)
        {
            using (var repository = Open(OpenTypeEnum.ReadAndWrite)) repository.Create(path, name);
        }

        public static void SetItemValue(string path, string name, string value)
        {
            using (var repository = Open(OpenTypeEnum.ReadAndWrite)) repository.Set(path, name, value);
        }

        public static string GetItemValue(string path, string name)
        {
            return RepositoryManager.GetItemValue(path, name);
        }
    }
}
