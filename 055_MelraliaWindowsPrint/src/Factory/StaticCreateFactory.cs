namespace Melralia.Windows.Print.Factory
{
    /// <summary>
	/// 인쇄모듈을 생성하고 수행하기 위한 Factory Class
	/// 실제 생성을 담당하는 ConcreteFactory를 이용하여 인쇄모듈을 처리한다.
    /// </summary>
    public class StaticCreateFactory
    {
        private static IFactory factory;

		/// <summary>
		/// 인쇄모듈의 생성
		/// 인쇄모듈 생성 시 인쇄에 필요한 환경설정 정보 또한 생성함
		/// (예) 설정정보 : 프린터, 용지방향, 용지크기, 페이지당 출력수, 여백설정
		/// </summary>
		/// <returns></returns>
        public static IFactory CreateFactory()
        {
            if (factory == null)
            {
                factory = new ConcreteFactory();
                ((ConcreteFactory)factory).PreLoadCreateController();
            }
            return factory;
        }
    }
}
