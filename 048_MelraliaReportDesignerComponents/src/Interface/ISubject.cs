/*
 * notifyObservers takes no argument, so each implementation must supply the ReportTemplate that
 * IObserver.Update expects.
 */
using System;

namespace Melralia.ReportDesigner.Components.Interface
{
	public interface ISubject
	{
		void registerObserver(IObserver observer);
		void removeObserver(IObserver observer);
		void notifyObservers();
	}
}
