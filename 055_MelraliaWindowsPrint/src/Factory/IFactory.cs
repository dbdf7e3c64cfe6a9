/*
 * Declares a factory exposing shared print settings and two ways to create IController instances.
 */
using Melralia.Windows.Print.Common;

namespace Melralia.Windows.Print.Factory
{
	public interface IFactory
	{
		DraSettings DraPrintSetting { get;}
        SinglePrintModule SinglePrintModule { get; }
        IController CreateControllerQUAMEVEL();
        IController CreateControllerSuperPlus();
    }
}
