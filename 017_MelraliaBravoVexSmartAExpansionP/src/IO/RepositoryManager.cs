using Melralia.Digital.SystemRepository;

namespace Melralia.BravoVex.SmartA.ExpansionPack.IO
{
    /// <summary>
    /// 시스템 저장소(레파지토리) 읽기 도우미. 호출마다 읽기 모드로 저장소를 열고 닫습니다.
    /// </summary>
    public static class RepositoryManager
    {
        private const string Key = "48F20D29-041D-4bcf-AC7B-3F50DCE07F4A";

        /// <summary>경로가 있는지의 여부</summary>
        public static bool IsExistPath(string strPath)
        {
            using (Repository repository = new Repository(Key, OpenTypeEnum.Read))
            {
                return repository.Exists(strPath);
            }
        }

        /// <summary>경로 아래에 이름의 항목이 있는지의 여부</summary>
        public static bool IsExistItem(string strPath, string strName)
        {
            return Melralia.Digital.SystemRepository.RepositoryManager.IsExistItem(strPath, strName);
        }

        /// <summary>항목의 값</summary>
        public static string GetItemValue(string strPath, string strName)
        {
            return Melralia.Digital.SystemRepository.RepositoryManager.GetItemValue(strPath, strName);
        }
    }
}
