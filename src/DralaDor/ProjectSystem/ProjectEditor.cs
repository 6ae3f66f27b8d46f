/*
 * Contract for a project editor: a Start method plus a ConnectionFailed event.
 */
using System;

namespace DralaDor.ProjectSystem
{
    public interface ProjectEditor
    {
        event EventHandler ConnectionFailed;
        void Start();
    }
}
