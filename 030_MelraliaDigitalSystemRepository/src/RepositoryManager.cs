namespace Melralia.Digital.SystemRepository
{
    /// <summary>
    /// 저장소의 항목 하나를 읽는 간단한 도우미입니다. 호출마다 읽기 모드로 저장소를 열고 닫습니다.
    /// </summary>
    public static class RepositoryManager
    {
        private const string Key = "48F20D29-041D-4bcf-AC7B-3F50DCE07F4A";

        /// <summary>경로 아래에 이름의 항목이 있는지의 여부를 반환합니다.</summary>
        public static bool IsExistItem(string strPath, string strName)
        {
            using (Repository repository = new Repository(Key, OpenTypeEnum.Read))
            {
                return repository.Exists(strPath, strName);
            }
        }

        /// <summary>항목의 값을 반환합니다. 항목이 없으면 RepositoryItemNotFoundException이 발생합니다.</summary>
        public static string GetItemValue(string strPath, string strName)
        {
            using (Repository repository = new Repository(Key, OpenTypeEnum.Read))
            {
                return repository.Get(strPath, strName);
            }
        }
    }
}
