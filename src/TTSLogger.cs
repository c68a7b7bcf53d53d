/*
 * Copies Unity log output into TTSOutput.txt under Application.dataPath while still passing each
 * call on to the handler that was active before. Constructing one installs it as Debug.logger's
 * handler.
 */
using System;
using System.IO;
using UnityEngine;

public class TTSLogger : ILogHandler
{
    /// <summary>
    /// Set by the field initializer, which runs before the constructor installs this object, so
    /// forwarding reaches the earlier handler instead of calling back into this one.
    /// </summary>
    private ILogHandler m_DefaultLogHandler = Debug.logger.logHandler;
    private FileStream m_FileStream;
    private StreamWriter m_StreamWriter;

    public TTSLogger()
    {
        // Create empties an existing file, so each start's log begins afresh.
        m_FileStream = new FileStream(Application.dataPath + "/TTSOutput.txt", FileMode.Create, FileAccess.ReadWrite);
        m_StreamWriter = new StreamWriter(m_FileStream);

        Debug.logger.logHandler = this;
    }

    public void LogFormat(LogType logType, UnityEngine.Object context, string format, params object[] args)
    {
        m_StreamWriter.WriteLine(string.Format(format, args));
        // Flushing after every line keeps the file current if the process ends abruptly.
        m_StreamWriter.Flush();

        m_DefaultLogHandler.LogFormat(logType, context, format, args);
    }

    /// <summary>
    /// Exceptions go only to the earlier handler and are not written to the file.
    /// </summary>
    public void LogException(Exception exception, UnityEngine.Object context)
    {
        m_DefaultLogHandler.LogException(exception, context);
    }
}
