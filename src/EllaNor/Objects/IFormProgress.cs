/*
 * Contract for a disposable progress form exposing a bar, three labels, an abort handler and a
 * cancel flag; AllowCancel can only be set.
 */
using System;
using System.Windows.Forms;

namespace EllaNor.Objects
{
    public interface IFormProgress : IDisposable
    {
        ProgressBar pBar { get; }
        Label pStatus { get; }
        Label pFilesProgress { get; }
        Label pFileInfo { get; }
        EventHandler OnAbort { get; set; }
        bool AllowCancel { set; }
        bool isCanceled { get; set; }
    }
}
