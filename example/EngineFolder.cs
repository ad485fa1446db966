// The one small step that links the engine folder's stand-ins (stubs/crafty_engine, copied beside this
// program) into the player's working folder under the names that the Windows player reads there:
// crafty_engine\<file>, on Linux one file name with a backslash in it.
using System;
using System.IO;

public static class EngineFolder
{
    public static void Link(string folder)
    {
        foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "crafty_engine")))
        {
            var link = Path.Combine(folder, "crafty_engine\\" + Path.GetFileName(file));
            File.Delete(link);
            File.CreateSymbolicLink(link, file);
        }
    }
}
