/*
 * Observer side of the pair with ISubject: Update receives the ReportTemplate when a subject
 * notifies it.
 */
using System;
using Melralia.ReportDesigner.Components.ReportFrame;

namespace Melralia.ReportDesigner.Components.Interface
{
    public interface IObserver
    {
        void Update(ReportTemplate reportTemplate);
    }
}
