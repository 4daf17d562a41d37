/*
 * Keeps an in-memory tree of directory and file nodes and runs shell-style commands over it:
 * building the starting tree, changing directory, listing children, rendering the current path as
 * text, creating text files, reading them and launching program nodes. Two static fields hold the
 * shared state: root, the top of the tree, and current_path, the working directory that relative
 * commands search and move. Setup with 갾 must run first, because it creates root and points
 * current_path at it; until then lookups dereference null. Path-walking methods start at root and
 * descend one name segment at a time, while most other commands look only among current_path's
 * direct children by exact name. Launching a program node hands off to Manager.Instance, chosen by
 * the node's program kind.
 */
using OPS.Obfuscator.Attribute;
using System;
using System.Collections.Generic;
using System.Dynamic;

/// <summary>
/// Static holder for the tree state and every command that reads or changes it.
/// </summary>
public static class 값
{
    #region 파일시스템
    #region 클래스구성

    /// <summary>
    /// One tree node: a directory when isDirectory is true, otherwise a file with string content.
    /// Each node links up to its parent and down to its children, and path rendering depends on
    /// both links.
    /// </summary>
    [NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
    public class 갇
    {
        [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
        public 갇 parent_node;
        [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
        public string name;
        [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
        private string content;
        [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
        public bool isDirectory;
        [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
        public 갅 type_file;
        [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
        public 갆 type_exe;
        [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
        public List<갇> child_nodes = new List<갇>();

        /// <summary>
        /// Does not add itself to parent.child_nodes; every caller adds the new node to the list
        /// itself, and the parent link alone does not make the node visible to lookups.
        /// </summary>
        public 갇(string name, bool isDirectory, 갇 parent = null, 갅 type_file = 갅.None, 갆 type_exe = 갆.None)
        {
            this.name = name;
            this.isDirectory = isDirectory;
            this.type_file = type_file;
            parent_node = parent;
            this.type_exe = type_exe;
            // For files this sets content to the empty string, so a new file reads back as ""
            // rather than null; for directories 갲 ignores the call.
            갲("");
            this.type_exe = type_exe;
        }

        /// <summary>
        /// Read accessor used by every read command once the type_file check passes.
        /// </summary>
        public string 갳()
        {
            if (!isDirectory)
            {
                return content;
            }
            // A directory yields a fixed message rather than null, so a caller that prints the
            // result always has text.
            return "this is not a file";
        }
        /// <summary>
        /// Writes are ignored for directories, with nothing returned to show it, so callers cannot
        /// tell whether the write happened.
        /// </summary>
        public void 갲(string content)
        {
            if(!isDirectory)
            this.content = content;
        }
        /// <summary>
        /// Same file branch as 갳; only the text returned for a directory differs.
        /// </summary>
        public string 갮갛()
        {
            if (!isDirectory)
            {
                return content;
            }
            return "o4hRrprAJx6Qd/b7fTfZ93v4kZzP1amPX5mC2x9N8H8=";
        }
    }

    /// <summary>
    /// File kind stored in type_file.
    /// </summary>
    [NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
    public enum 갅
    {
        [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The field is serializable and the settings 'Obfuscate SerializeAble fields' got deactivated.")]
        [NotObfuscatedCauseAttribute("Because of the 'Obfuscate enum values' setting.")]
        None = 0,
        [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The field is serializable and the settings 'Obfuscate SerializeAble fields' got deactivated.")]
        [NotObfuscatedCauseAttribute("Because of the 'Obfuscate enum values' setting.")]
        Txt = 1,
        [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The field is serializable and the settings 'Obfuscate SerializeAble fields' got deactivated.")]
        [NotObfuscatedCauseAttribute("Because of the 'Obfuscate enum values' setting.")]
        Exe = 2
    }

    /// <summary>
    /// Program kind stored in type_exe; only MiniGame and ErrorWindow have a branch in the run
    /// commands.
    /// </summary>
    [NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
    public enum 갆
    {
        [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The field is serializable and the settings 'Obfuscate SerializeAble fields' got deactivated.")]
        [NotObfuscatedCauseAttribute("Because of the 'Obfuscate enum values' setting.")]
        None = 0,
        [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The field is serializable and the settings 'Obfuscate SerializeAble fields' got deactivated.")]
        [NotObfuscatedCauseAttribute("Because of the 'Obfuscate enum values' setting.")]
        Terminal = 1,
        [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The field is serializable and the settings 'Obfuscate SerializeAble fields' got deactivated.")]
        [NotObfuscatedCauseAttribute("Because of the 'Obfuscate enum values' setting.")]
        MiniGame = 2,
        [NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The field is serializable and the settings 'Obfuscate SerializeAble fields' got deactivated.")]
        [NotObfuscatedCauseAttribute("Because of the 'Obfuscate enum values' setting.")]
        ErrorWindow = 3
    }
    #endregion

    #region 루트 및 현재경로

    /// <summary>
    /// Replaced wholesale by 갾 or 갹갋, which drops every node built before.
    /// </summary>
    [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
    public static 갇 root;
    /// <summary>
    /// Working directory for relative commands; moved by the change-directory methods and by the
    /// setup steps.
    /// </summary>
    [NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
    public static 갇 current_path;

    #endregion

    #endregion

    #region 명령어

    /// <summary>
    /// Reads a text file from a fixed folder, not from current_path. The name gets a fixed suffix
    /// unless it already ends with one; the folder literal is split into segments that are followed
    /// from root with no null check, so a missing segment makes the next Find throw. A missing file
    /// or a non-text node returns one of two fixed message literals.
    /// </summary>
    public static string 감갰(string name)
    {
        if (!name.EndsWith("fOE807CSRyp55lUcpYUwk5lychTJ8pjvO42PfIu8Yy8="))
        {
            name = string.Concat(name, "3OA6TwOwxIGxYqLQ09K/8hCBcWG3OGaJSU2XIgLLn70=");
        }
        string folder = "giVAxUvgj+it8WNmT8ccac2dbAlLAXejebEGthiifuY=";
        // RemoveEmptyEntries drops the empty pieces left by leading, trailing or doubled
        // separators.
        string[] parts = folder.Split('\uFFE3', StringSplitOptions.RemoveEmptyEntries);
        갇 current = root;

        for (int i = 0; i < parts.Length; i++)
        {
            current = current.child_nodes.Find(n => n.name == parts[i]);
        }

        갇 file = current.child_nodes.Find(n => n.name == name);
        if (file == null)
            return "faJqeW/X0/Y7F8JOsc95d4WF6k0Zhy1zzf/0rw1XGLc=";

        if (file.type_file != 갅.Txt)
            return "5U6tkfqnMPGIs8bUADmBMC5UZV6WcoCtnEua2dnQC3I=";

        return file.갳();
    }

    /// <summary>
    /// Reads a text file from current_path. A name with a fixed prefix loses every leading copy of
    /// one character, then a fixed suffix is appended if absent; fixed literals stand for not found
    /// and not text.
    /// </summary>
    public static string 갔간(string name)
    {
        if (name.StartsWith("E9t57OZf4T2J9c4uzETODziez5BGydyMDaqm6/9XKYw="))
        {
            name = name.TrimStart('\uFFE2');
        }

        if (!name.EndsWith("AO7UpZv3heybn9+4RyJY94K27twZMkr/7d88ufY+Msw="))
            name = string.Concat(name, "QVfLVvppnKdJo6op/NTFiE3zfaA6sL3OpNW4vLvM9l0=");

        갇 file = current_path.child_nodes.Find(n => n.name == name);
        if (file == null)
            return "rU276V3VMUr1ZYbzHkhGhNKfoQdg85zbgeVVWVHYZjk=";

        if (file.type_file != 갅.Txt)
            return "bRN28FcC/RgaR5J1hyACGRqzawPAkZGRmv2xJbHg630=";

        return file.갳();
    }

    /// <summary>
    /// Resolves a path from root, whatever current_path is, by splitting on one separator character
    /// and descending one segment at a time. Returns null as soon as a segment is missing or names
    /// a file. An empty path returns root's own child list; the list returned is the tree's own
    /// list object, so adding to it changes the tree.
    /// </summary>
    public static List<갇> 각감갂(string path)
    {
        갇 current = root;

        string[] parts = path.Split('\uFFDB', StringSplitOptions.RemoveEmptyEntries);

        int i = 0;
        while (i < parts.Length)
        {
            current = current.child_nodes.Find(n => n.name == parts[i]);

            if (current == null)
                return null;

            if (!current.isDirectory)
                return null;

            i++;
        }
        return current.child_nodes;
    }

    /// <summary>
    /// Changes directory to a node given directly. With back set and a parent present it moves up
    /// and returns false even though it moved; at root the back request falls through, so a
    /// non-null node is still entered and true returned.
    /// </summary>
    public static bool 각갂(갇 node, bool back = false)
    {
        if (back)
        {
            if (current_path.parent_node != null)
            {
                current_path = current_path.parent_node;
                return false;
            }
        }

        if (node == null)
            return false;

        current_path = node;


        return true;
    }

    #region PC전용

    /// <summary>
    /// Runs a program in current_path. A name starting with "./" loses all leading dots and then
    /// all leading slashes, so "./Console.exe" becomes "Console.exe". No ".exe" suffix is added, so
    /// the caller must supply it.
    /// </summary>
    public static string 각갆(string name)
    {
        if (name.StartsWith("./"))
        {
            name = name.TrimStart('.');
            name = name.TrimStart('/');
        }

        갇 program = current_path.child_nodes.Find(n => n.name == name);
        if (program == null)
            return "File not found";

        if (program.type_file != 갅.Exe)
            return "Not a exe";

        // MiniGame starts the mini game, ErrorWindow starts the simulation, and other kinds do
        // nothing; each of those paths returns "".
        갆 type = program.type_exe;
        if (type == 갆.MiniGame)
            Manager.Instance.startMini_Game();
        else if (type == 갆.ErrorWindow)
            Manager.Instance.start_Simulation();

        return "";
    }
    /// <summary>
    /// Reads a text file from current_path only. Leading slashes are stripped and ".txt" is
    /// appended if missing, so "/notes" and "notes.txt" both look up "notes.txt".
    /// </summary>
    public static string 각갅(string name)
    {
        if (name.StartsWith("/"))
        {
            name = name.TrimStart('/');
        }

        if (!name.EndsWith(".txt"))
            name = name + ".txt";

        갇 file = current_path.child_nodes.Find(n => n.name == name);
        if (file == null)
            return "File not found";

        if (file.type_file != 갅.Txt)
            return "Not a Txt";

        return file.갳();
    }

    #endregion

    /// <summary>
    /// Renders the current path. Names are collected from current_path up to root, reversed so root
    /// comes first, then joined after a fixed prefix with a fixed separator literal; root's own
    /// name is part of the result.
    /// </summary>
    public static string 갊같()
    {
        List<string> list = new List<string>();
        string path = "";
        갇 current = current_path;
        while (current != null)
        {
            list.Add(current.name);
            current = current.parent_node;

        }
        path = "bUgLS/b1pUWIegbPd8EakfINXdO5Wr06GMUh+mSKvZE=";
        list.Reverse();

        for (int i = 0; i<list.Count; i++)
        {
            path = path + "RosrL3ArgmGPUKb7KBPfeINoUKzR3VwTi9EyMdOr4P0=" + list[i];
        }

        return path;
    }
    /// <summary>
    /// Changes directory by name among current_path's children, or to the parent for "..". Leading
    /// slashes are stripped, so "/home" is still relative to current_path. The child lookup runs
    /// first and ".." then overrides it. At root ".." finds a null parent and returns false; a file
    /// name also returns false and leaves current_path unchanged.
    /// </summary>
    public static bool 각각(string name)
    {
        if (name.StartsWith("/"))
            name = name.TrimStart('/');

        갇 to_path = current_path.child_nodes.Find(n => n.name == name);
        if (name == "..")
            to_path = current_path.parent_node;

        if (to_path == null || !to_path.isDirectory)
            return false;

        current_path = to_path;
        return true;
    }

    /// <summary>
    /// Lists current_path's children, with a fixed literal before each directory name and file
    /// names bare.
    /// </summary>
    public static List<string> 각갽갌()
    {
        List<string> list = new List<string>();
        for (int i = 0; i < current_path.child_nodes.Count; i++)
        {
            if (current_path.child_nodes[i].isDirectory)
                list.Add("SFitP3eo7tA4yBjVp//9Ukv4xkULfWPwFbgsTZqJmdo=" + current_path.child_nodes[i].name);
            else
                list.Add(current_path.child_nodes[i].name);
        }
        return list;
    }

    /// <summary>
    /// Creates a text file in current_path after adding a fixed suffix when missing. Returns false
    /// if any sibling, file or directory, already has the final name; content is written only after
    /// the duplicate check passes.
    /// </summary>
    public static bool 갿간(string name, string content)
    {
        if (!name.EndsWith("19I4X94y3bGa/K/JmyakNnc50OcEzO+b3AyqsdjrPIU="))
            name = name + "kjvccgfXasafHRo85U+LhywDfvbEdjIK4pyC0ogr2K4=";

        if (current_path.child_nodes.Find(n => n.name == name) != null)
        {
            return false;
        }
        갇 node = new 갇(name, false, current_path, 갅.Txt, 갆.None);
        node.갲(content);
        current_path.child_nodes.Add(node);
        return true;
    }

    /// <summary>
    /// Lists the children of a given node, with directories shown as "\" plus the name; it reads
    /// the node only and ignores current_path.
    /// </summary>
    public static List<string> 각간(갇 path)
    {
        List<string> list = new List<string>();
        for (int i = 0; i < path.child_nodes.Count; i++)
        {
            if (path.child_nodes[i].isDirectory)
                list.Add("\\" + path.child_nodes[i].name);
            else
                list.Add(path.child_nodes[i].name);
        }
        return list;
    }

    /// <summary>
    /// Runs a program in current_path like 각갆, but strips two leading characters after a fixed
    /// prefix check and returns fixed literals for not found, not a program and success.
    /// </summary>
    public static string 갭갂(string name)
    {
        if (name.StartsWith("y5VWWI92hUIBOZGuMS/eYx/FTbQt/yD+QV1YrkxzcB0="))
        {
            name = name.TrimStart('\u000E');
            name = name.TrimStart('\uFFCD');
        }

        갇 program = current_path.child_nodes.Find(n => n.name == name);
        if (program == null)
            return "YsCNtbeuhnkYt0hcFn6PxNE8QfXOXqu7yBluf25KDN8=";

        if (program.type_file != 갅.Exe)
            return "YUe/a8U77p1eDrT1yVJg4ZQAvmnIpX+l/UXMpJF/Kb4=";

        갆 type = program.type_exe;
        if (type == 갆.MiniGame)
            Manager.Instance.startMini_Game();
        else if (type == 갆.ErrorWindow)
            Manager.Instance.start_Simulation();

        return "cHKe5NavVR5LKjTu/HYZTLUHVadry3RYFzIe1vWNyHQ=";
    }

    /// <summary>
    /// Same steps as 갿간 with its own suffix literals: suffix if missing, refuse a duplicate,
    /// construct, write content, then add.
    /// </summary>
    public static bool 각같갵(string name, string content)
    {
        if (!name.EndsWith("0TWIurCks1/BClf6aVQRi1/DfGrKuA7a6Xaug8pj04A="))
            name = name + "JzH1M1iCEuJtG+9ytEVANkn5fM60OJUYJ67ROfYwlV0=";

        if (current_path.child_nodes.Find(n => n.name == name) != null)
            return false;

        갇 node = new 갇(name, false, current_path, 갅.Txt, 갆.None);
        node.갲(content);
        current_path.child_nodes.Add(node);
        return true;
    }

    /// <summary>
    /// Lists the children of a given node like 각간, with a fixed literal before directory names.
    /// </summary>
    public static List<string> 간각(갇 path)
    {
        List<string> list = new List<string>();
        for (int i = 0; i < path.child_nodes.Count; i++)
        {
            if (path.child_nodes[i].isDirectory)
                list.Add("5LnWtUmZGGPHbJXn4ipZfGvb6wME4l16vlk2cC519p0=" + path.child_nodes[i].name);
            else
                list.Add(path.child_nodes[i].name);
        }
        return list;
    }

    /// <summary>
    /// Renders the current path in drive style. At the desktop of the 갾 tree the collected list
    /// [desktop, home, root] is reversed to [root, home, desktop], giving "C:\root\home\desktop";
    /// at root the result is "C:\root".
    /// </summary>
    public static string 각갇()
    {
        List<string> list = new List<string>();
        string path = "";
        갇 current = current_path;
        while (current != null)
        {
            list.Add(current.name);
            current = current.parent_node;
        }
        path = "C:";
        list.Reverse();

        for (int i = 0; i < list.Count; i++)
        {
            path = path + "\\" + list[i];
        }

        return path;
    }

    /// <summary>
    /// Renders the current path joined with "/", each name followed by a slash; at the desktop of
    /// the 갾 tree this gives "root/home/desktop/".
    /// </summary>
    public static string 각갈()
    {
        List<string> list = new List<string>();
        string path = "";
        갇 current = current_path;
        while (current != null)
        {
            list.Add(current.name);
            current = current.parent_node;
        }
        path = "";
        list.Reverse();

        for (int i = 0; i < list.Count; i++)
        {
            path = path + list[i] + "/";
        }

        return path;
    }

    /// <summary>
    /// Resolves a slash path from root like 각감갂. Leading slashes are optional, so "/home/desktop"
    /// and "home/desktop" both reach desktop, and the result is desktop's live child list.
    /// </summary>
    public static List<갇> 각갉(string path)
    {
        갇 current = root;

        string[] parts = path.Split('/', StringSplitOptions.RemoveEmptyEntries);

        int i = 0;
        while (i < parts.Length)
        {
            current = current.child_nodes.Find(n => n.name == parts[i]);

            if (current == null)
                return null;

            if (!current.isDirectory)
                return null;

            i++;
        }
        return current.child_nodes;
    }

    /// <summary>
    /// Reads a text file from a fixed folder in the same way as 감갰, with its own suffix, separator
    /// and message literals.
    /// </summary>
    public static string 갂갌갧(string name)
    {
        if (!name.EndsWith("VFddzwfBVoFvI36vMvzN0SJTVOa+WfV19qxv4iPp5P8="))
            name = string.Concat(name, "C6ZddxyofsOTy6lkrsSaAifd6gPE0en7YefYWlJzXYY=");

        string folder = "Pn+kjJ5WtXrVkFLyr5HHMhJsu0b+4To6vGIVNM8kcSA=";
        string[] parts = folder.Split('\uFFF3', StringSplitOptions.RemoveEmptyEntries);
        갇 current = root;

        for (int i = 0; i < parts.Length; i++)
        {
            current = current.child_nodes.Find(n => n.name == parts[i]);
        }

        갇 file = current.child_nodes.Find(n => n.name == name);
        if (file == null)
            return "MoSLbJcSAwjqHY6yB7vGFkUTKtuMaFebyOq1PieQp8U=";

        if (file.type_file != 갅.Txt)
            return "IyUvHw5k0ShvLjN+9kvPIKVI5bcXh11Eas88QIGqsR4=";

        return file.갳();
    }

    /// <summary>
    /// Lists current_path's children with "\" before directory names, as 각간 does for a given node.
    /// </summary>
    public static List<string> 각갃()
    {
        List<string> list = new List<string>();
        for (int i = 0; i < current_path.child_nodes.Count; i++)
        {
            if (current_path.child_nodes[i].isDirectory)
                list.Add("\\" + current_path.child_nodes[i].name);
            else
                list.Add(current_path.child_nodes[i].name);
        }
        return list;
    }

    /// <summary>
    /// Root-based path resolution like 각감갂, splitting on a different separator character.
    /// </summary>
    public static List<갇> 각갖갆(string path)
    {
        갇 current = root;

        string[] parts = path.Split('\uFFF2', StringSplitOptions.RemoveEmptyEntries);

        int i = 0;
        while (i < parts.Length)
        {
            current = current.child_nodes.Find(n => n.name == parts[i]);

            if (current == null)
                return null;

            if (!current.isDirectory)
                return null;

            i++;
        }
        return current.child_nodes;
    }

    /// <summary>
    /// Builds the starting tree. Order matters because 갿 and AddExe add under whatever current_path
    /// is: root is created and made current, home and system go under root, the cd into home then
    /// desktop places the three programs on the desktop as Console.exe, MiniGame.exe and ???.exe,
    /// and two ".." steps return current_path to root.
    /// </summary>
    public static void 갾()
    {
        root = new 갇("root", true, null, 갅.None, 갆.None);
        current_path = root;
        갿("home");
        갿("system");
        각각("home");
        갿("desktop");
        각각("desktop");
        AddExe("Console", 갆.Terminal);
        AddExe("MiniGame", 갆.MiniGame);
        AddExe("???", 갆.ErrorWindow);
        각각("..");
        각각("..");
    }

    /// <summary>
    /// Creates a text file in current_path with the same duplicate rule as 갿간, using its own suffix
    /// literals.
    /// </summary>
    public static bool 각갳갻(string name, string content)
    {
        if (!name.EndsWith("A6Km1PF5GTQtpTvBb+PP3pGuAXEJxPkbemydhgOLRWo="))
            name = name + "i+YoHzndTkBmscqQxmjhPcKHIXuxfQs/qYtahNySMKI=";

        if (current_path.child_nodes.Find(n => n.name == name) != null)
            return false;

        갇 node = new 갇(name, false, current_path, 갅.Txt, 갆.None);
        node.갲(content);
        current_path.child_nodes.Add(node);
        return true;
    }

    /// <summary>
    /// Lists a given node's children like 각간, with a fixed literal before directory names.
    /// </summary>
    public static List<string> 갷개(갇 path)
    {
        List<string> list = new List<string>();
        for (int i = 0; i < path.child_nodes.Count; i++)
        {
            if (path.child_nodes[i].isDirectory)
                list.Add("mVdj9yxVPIxlNQ3a/mX+NVrDKzlPO9ylnvbkDhdvmCY=" + path.child_nodes[i].name);
            else
                list.Add(path.child_nodes[i].name);
        }
        return list;
    }

    /// <summary>
    /// Node-based directory change with the same behaviour as 각갂, including false after a
    /// successful move up.
    /// </summary>
    public static bool 각갞갂(갇 node, bool back = false)
    {
        if (back)
        {
            if (current_path.parent_node != null)
            {
                current_path = current_path.parent_node;
                return false;
            }
        }

        if (node == null)
            return false;

        current_path = node;
        return true;
    }

    /// <summary>
    /// Reads a text file from current_path; after a fixed prefix check it strips leading backticks,
    /// then appends a fixed suffix if missing.
    /// </summary>
    public static string 각갆갹(string name)
    {
        if (name.StartsWith("GasogBEqE9WIz0e9u8uKkayTrCPSAlxc9u9ipzVRdvg="))
            name = name.TrimStart('`');

        if (!name.EndsWith("3hCuVOvKwO8vWo4zAJ1r5pzJYvDCMRdPzIkhx2ygNlk="))
            name = name + "Trzcutw8wMnrNKOnzij1UvfAmIgTBz6t+V+IYaj5go4=";

        갇 file = current_path.child_nodes.Find(n => n.name == name);
        if (file == null)
            return "shSDmUSxkUa2OH95Aq8fiN7kztkp1Yd27p3Gke+Nq6k=";

        if (file.type_file != 갅.Txt)
            return "JDTkRMCwCmAImQWOjnCAo5PP0KwHrUZHfi/BfbReIPI=";

        return file.갳();
    }

    /// <summary>
    /// Adds a program node to current_path like AddExe, but with fixed suffix literals; returns
    /// false on a duplicate name and leaves content empty.
    /// </summary>
    private static bool AddExeA(string name, 갆 type_exe)
    {
        if (!name.EndsWith("W2S6MCQk9xdv3wTA0sR4rjgxnmsUWDtpD5K+RO688O8="))
            name = name + "vC8do72+GGk9bh16+izC4LI/un/m+DUCKVAhkmWyKbM=";

        if (current_path.child_nodes.Find(n => n.name == name) != null)
            return false;

        갇 node = new 갇(name, false, current_path, 갅.Exe, type_exe);
        current_path.child_nodes.Add(node);
        return true;
    }

    /// <summary>
    /// Renders the current path with fixed prefix and separator literals, root first, like 갊같.
    /// </summary>
    public static string 갂갅갔()
    {
        List<string> list = new List<string>();
        string path = "";
        갇 current = current_path;
        while (current != null)
        {
            list.Add(current.name);
            current = current.parent_node;
        }
        path = "dIjsleogxov8RGmzwRIF5ql3/DoRwGkvGKSf+VCN43A=";
        list.Reverse();

        for (int i = 0; i < list.Count; i++)
        {
            path = path + "qT6zivLjmUeJINWY8mDJvi1LKjTjwqu0H718RYDMOm4=" + list[i];
        }

        return path;
    }

    /// <summary>
    /// Node-based directory change, same rules as 각갂.
    /// </summary>
    public static bool 각갔갗(갇 node, bool back = false)
    {
        if (back)
        {
            if (current_path.parent_node != null)
            {
                current_path = current_path.parent_node;
                return false;
            }
        }

        if (node == null)
            return false;

        current_path = node;
        return true;
    }

    /// <summary>
    /// Resolves a slash path to a directory node, starting at segment index 1, so the first segment
    /// is skipped and never compared with root's name. For "/root/home" the segments
    /// ["root","home"] skip "root" and return home; a one-segment or empty path returns root, and a
    /// missing segment or a file returns null.
    /// </summary>
    public static 갇 각갊(string path)
    {
        갇 current = root;

        string[] parts = path.Split('/', StringSplitOptions.RemoveEmptyEntries);

        int i = 1;
        while (i < parts.Length)
        {
            current = current.child_nodes.Find(n => n.name == parts[i]);

            if (current == null)
                return null;

            if (!current.isDirectory)
                return null;

            i++;
        }
        return current;
    }

    /// <summary>
    /// Name-based directory change like 각각; after a fixed prefix check it strips leading
    /// semicolons, and a fixed literal name selects the parent instead of "..".
    /// </summary>
    public static bool 각갵갂(string name)
    {
        if (name.StartsWith("Nvl0VOSI/44eBe28eGCFX0bZy0IqA1L+1MZaEpPw71o="))
            name = name.TrimStart(';');

        갇 to_path = current_path.child_nodes.Find(n => n.name == name);
        if (name == "E/nsgf2AHgOzWmMtm/5BPOzw8gheGjKndoAdLu36LRU=")
            to_path = current_path.parent_node;

        if (to_path == null || !to_path.isDirectory)
            return false;

        current_path = to_path;
        return true;
    }

    /// <summary>
    /// Lists a given node's children, with a fixed literal before directory names.
    /// </summary>
    public static List<string> 갨갛(갇 path)
    {
        List<string> list = new List<string>();
        for (int i = 0; i < path.child_nodes.Count; i++)
        {
            if (path.child_nodes[i].isDirectory)
                list.Add("qJpbH6OKuKVHVRUXUy0YQMVtoFTSy/W8Kb97oDWvLj4=" + path.child_nodes[i].name);
            else
                list.Add(path.child_nodes[i].name);
        }
        return list;
    }

    /// <summary>
    /// Root-based path resolution like 각감갂, splitting on the letter 'J', so a directory name
    /// containing 'J' cannot be reached by this method.
    /// </summary>
    public static List<갇> 각갮갺(string path)
    {
        갇 current = root;

        string[] parts = path.Split('J', StringSplitOptions.RemoveEmptyEntries);

        int i = 0;
        while (i < parts.Length)
        {
            current = current.child_nodes.Find(n => n.name == parts[i]);

            if (current == null)
                return null;

            if (!current.isDirectory)
                return null;

            i++;
        }
        return current.child_nodes;
    }

    /// <summary>
    /// Repeats 갾's order of steps with different literal names. Each 각각 call moves current_path
    /// only if its name matches a directory under the node current at that moment, and each AddExe
    /// places its program wherever current_path then points.
    /// </summary>
    public static void 갹갋()
    {
        root = new 갇("R1ecj1STXieiI/K4d+gO7FnKJY8MT3AM+zBbQ6Q27mU=", true, null, 갅.None, 갆.None);
        current_path = root;
        갿("");
        갿("");
        각각("");
        갿("");
        각각("Ta9OuPockPo/iQyh7D2Tj/2ontYRNmkisuD0t8B9xlA=");
        AddExe("04BxWMpPGkqfie3uTQcDv4WTyXHjGO4XRiwFGijYOcE=", 갆.Terminal);
        AddExe("w7vNbMs7xa2OUzeISHrUq9w1MiyzVG26kVoRnUkAIsY=", 갆.MiniGame);
        AddExe("TysrkjmX80rOG+OP4GXOzFhaPfOmDA5uTRLacSknZI0=", 갆.ErrorWindow);
        각각("");
        각각("");
    }

    /// <summary>
    /// Reads a text file from current_path after an optional leading-character strip and a fixed
    /// suffix, as 각갆갹 does.
    /// </summary>
    public static string 각강갶(string name)
    {
        if (name.StartsWith("Fcc6ZBm7RYIhDVsLnnJSty1SET/jHLqw4Gd3f9f5Hf4="))
            name = name.TrimStart('\uFFB4');

        if (!name.EndsWith("mAmACx+541yFP+VA0ONyA6IjhlT5d/gMioSxQ8arJ+8="))
            name = string.Concat(name, "Xb4FadGrDZgu4l7c1G8PhAV7NNWXqVMgEHSAmgiflto=");

        갇 file = current_path.child_nodes.Find(n => n.name == name);
        if (file == null)
            return "TITE3oz+pvxJPcCqgjsH9TxlJdthTGPGnS6m+K/VzKI=";

        if (file.type_file != 갅.Txt)
            return "GPbjEd0IMvcV7SYXGRs3G3QsPkp2UVi0a+VYXCpzkI4=";

        return file.갳();
    }

    /// <summary>
    /// Adds a program node to current_path with its own fixed suffix literals; duplicate names
    /// return false.
    /// </summary>
    private static bool AddExeB(string name, 갆 type_exe)
    {
        if (!name.EndsWith("zeDirBQZILAE5ED6Iy1LiGf0HoB34Es9gCYnbyugmuU="))
            name = name + "lWj8JmNv3K6hcyB5eQh37z2NNYaMWf/slKUr7vKxhGM=";

        if (current_path.child_nodes.Find(n => n.name == name) != null)
            return false;

        갇 node = new 갇(name, false, current_path, 갅.Exe, type_exe);
        current_path.child_nodes.Add(node);
        return true;
    }

    /// <summary>
    /// Adds a program node to current_path like AddExeB, with different suffix literals.
    /// </summary>
    private static bool AddExeC(string name, 갆 type_exe)
    {
        if (!name.EndsWith("G39q/9nGLwbJfmGVqL7V7Q+dO8RCil0eN7PsGZ5x8vY="))
            name = name + "9pXj8M6uDB2ybgGD72BW0ydcdyGM8p6QIUvIJdoWZ1g=";

        if (current_path.child_nodes.Find(n => n.name == name) != null)
            return false;

        갇 node = new 갇(name, false, current_path, 갅.Exe, type_exe);
        current_path.child_nodes.Add(node);
        return true;
    }

    /// <summary>
    /// Reads a text file from a fixed folder like 감갰, splitting the folder literal on '^'.
    /// </summary>
    public static string 각갏갉(string name)
    {
        if (!name.EndsWith("FUtywGOIkkTczfn4qj2uCSb6bYDVkskt76SsXcXhWnY="))
            name = name + "yTXxcFNV4oqXl6+bXaMdrQc1AZU6RKiCgUXQv9w1f/s=";

        string folder = "coMudUs9tdAY4ug+4i7PTIb/Vo/fxDyFjG/uDoQirmI=";
        string[] parts = folder.Split('^', StringSplitOptions.RemoveEmptyEntries);
        갇 current = root;

        for (int i = 0; i < parts.Length; i++)
        {
            current = current.child_nodes.Find(n => n.name == parts[i]);
        }

        갇 file = current.child_nodes.Find(n => n.name == name);
        if (file == null)
            return "hiYuBfXY3pyND65I5Ckjz5uYAOnRgyiYepLKv4V52OU=";

        if (file.type_file != 갅.Txt)
            return "tCjZdKdiyX8xfFdbaZ9TdYQ43d7vG61GqejcT6dL9TM=";

        return file.갳();
    }

    /// <summary>
    /// Runs a program in current_path; after a fixed prefix check it strips leading 'B' characters
    /// and then leading 'U' characters, then follows the same Exe and program-kind dispatch as 각갆.
    /// </summary>
    public static string 갂갋갛(string name)
    {
        if (name.StartsWith("9pMIxKop5nlEURFdIo5/tgjSVD007wMV0uydPwYKzao="))
        {
            name = name.TrimStart('B');
            name = name.TrimStart('U');
        }

        갇 program = current_path.child_nodes.Find(n => n.name == name);
        if (program == null)
            return "iDJp+xtbmF7Md8D3oZl4fHd5VjSVLnUu41Y5nflCui4=";

        if (program.type_file != 갅.Exe)
            return "9KpvlDAIq0HiuWX2e3VGElA+pFXxxscYWpIOaYezCE8=";

        갆 type = program.type_exe;
        if (type == 갆.MiniGame)
            Manager.Instance.startMini_Game();
        else if (type == 갆.ErrorWindow)
            Manager.Instance.start_Simulation();

        return "H+qGACcTWnuJDJpdpovvyGZ4uKKwB5Dz8b2Lp3I5hGc=";
    }

    /// <summary>
    /// Creates a directory in current_path with the name exactly as given, with no suffix. Returns
    /// false when any child already has that name, which is what keeps sibling names unique.
    /// </summary>
    public static bool 갿(string name)
    {
        if (current_path.child_nodes.Find(n => n.name == name) != null)
            return false;

        갇 node = new 갇(name, true, current_path, 갅.None, 갆.None);
        current_path.child_nodes.Add(node);
        return true;
    }

    /// <summary>
    /// Name-based directory change like 각각, stripping leading '0' characters after a fixed prefix
    /// check and using a fixed literal for the parent.
    /// </summary>
    public static bool 각갾갚(string name)
    {
        if (name.StartsWith("NmBJMS6gzwpH5rGztY2AIoTVbEbAGwjSkGtUmD5zRWw="))
            name = name.TrimStart('0');

        갇 to_path = current_path.child_nodes.Find(n => n.name == name);
        if (name == "vBgrPvvV3ie6LkxZL+b1UmWnA0F5aRpXd6HCSzbL1KE=")
            to_path = current_path.parent_node;

        if (to_path == null || !to_path.isDirectory)
            return false;

        current_path = to_path;
        return true;
    }

    /// <summary>
    /// Node-based directory change, same rules as 각갂.
    /// </summary>
    public static bool 갂갎갔(갇 node, bool back = false)
    {
        if (back)
        {
            if (current_path.parent_node != null)
            {
                current_path = current_path.parent_node;
                return false;
            }
        }

        if (node == null)
            return false;

        current_path = node;
        return true;
    }

    /// <summary>
    /// Root-based path resolution like 각감갂 with another separator character.
    /// </summary>
    public static List<갇> 각갯갊(string path)
    {
        갇 current = root;

        string[] parts = path.Split('\uFFB7', StringSplitOptions.RemoveEmptyEntries);

        int i = 0;
        while (i < parts.Length)
        {
            current = current.child_nodes.Find(n => n.name == parts[i]);

            if (current == null)
                return null;

            if (!current.isDirectory)
                return null;

            i++;
        }
        return current.child_nodes;
    }

    /// <summary>
    /// Reads a text file from home/desktop whatever current_path is. "/home/desktop" splits to
    /// ["home","desktop"] because the empty leading piece is dropped, and that walk reaches the
    /// desktop only if 갾's tree is in place, since there is no null check. "notes" becomes
    /// "notes.txt"; the programs 갾 puts on the desktop are Exe nodes, so only text files added
    /// there later can be found.
    /// </summary>
    public static string 각갋(string name)
    {
        if (!name.EndsWith(".txt"))
            name = name + ".txt";

        string folder = "/home/desktop";
        string[] parts = folder.Split('/', StringSplitOptions.RemoveEmptyEntries);
        갇 current = root;

        for (int i = 0; i < parts.Length; i++)
        {
            current = current.child_nodes.Find(n => n.name == parts[i]);
        }

        갇 file = current.child_nodes.Find(n => n.name == name);
        if (file == null)
            return "File not found";

        if (file.type_file != 갅.Txt)
            return "Not a Txt";

        return file.갳();
    }

    /// <summary>
    /// Renders the current path with fixed prefix and separator literals, root first.
    /// </summary>
    public static string 갂갉갾()
    {
        List<string> list = new List<string>();
        string path = "";
        갇 current = current_path;
        while (current != null)
        {
            list.Add(current.name);
            current = current.parent_node;
        }
        path = "C4OYQ2KVghiu/lld1Ng1HLWi6Se8sVqHjDFV/qOaBcs=";
        list.Reverse();

        for (int i = 0; i < list.Count; i++)
        {
            path = path + "QB2vRrY9YdQc54YNVw9PGCvzB72gxjdaKRC3MUCDdRM=" + list[i];
        }

        return path;
    }

    /// <summary>
    /// Adds a program node to current_path, appending ".exe" when missing, so "Console" is stored
    /// as "Console.exe". Returns false on a duplicate name; the node's content stays "" from the
    /// constructor.
    /// </summary>
    [NotObfuscatedCauseAttribute("Because of your defined Method obfuscation settings.")]
    private static bool AddExe(string name, 갆 type_exe)
    {
        if (!name.EndsWith(".exe"))
            name = name + ".exe";

        if (current_path.child_nodes.Find(n => n.name == name) != null)
            return false;

        갇 node = new 갇(name, false, current_path, 갅.Exe, type_exe);
        current_path.child_nodes.Add(node);
        return true;
    }

    /// <summary>
    /// Resolves a path to a directory node like 각갊, skipping the first segment, but splits on a
    /// different separator character.
    /// </summary>
    public static 갇 갥갫(string path)
    {
        갇 current = root;

        string[] parts = path.Split('\uFFEE', StringSplitOptions.RemoveEmptyEntries);

        int i = 1;
        while (i < parts.Length)
        {
            current = current.child_nodes.Find(n => n.name == parts[i]);

            if (current == null)
                return null;

            if (!current.isDirectory)
                return null;

            i++;
        }
        return current;
    }

    /// <summary>
    /// Adds a program node to current_path with its own fixed suffix literals; duplicates return
    /// false.
    /// </summary>
    private static bool AddExeD(string name, 갆 type_exe)
    {
        if (!name.EndsWith("a54T2+UfYZEdEtSJ2i/WXRjyQvrRaQP2Us+D5uZDmwY="))
            name = name + "qfeDwUP4Qj0VkG/fyQdGHPHIwiMlXboCmxyIFpx7qto=";

        if (current_path.child_nodes.Find(n => n.name == name) != null)
            return false;

        갇 node = new 갇(name, false, current_path, 갅.Exe, type_exe);
        current_path.child_nodes.Add(node);
        return true;
    }

    /// <summary>
    /// Renders the current path with fixed prefix and separator literals, root first.
    /// </summary>
    public static string 각갢갳()
    {
        List<string> list = new List<string>();
        string path = "";
        갇 current = current_path;
        while (current != null)
        {
            list.Add(current.name);
            current = current.parent_node;
        }
        path = "+QqDX3rzxd20sPDq0Dy42+HLBWKvjOaS/2s1ZlPGveU=";
        list.Reverse();

        for (int i = 0; i < list.Count; i++)
        {
            path = path + "Zjj5VUVesldkVi4RuslOgMRpnwA0C7BtJPBgD71fiu4=" + list[i];
        }

        return path;
    }

    /// <summary>
    /// Creates a text file in current_path, appending ".txt" when missing, so "notes" becomes
    /// "notes.txt". Returns false if a sibling already uses that name; otherwise the content is
    /// written and the node is added last.
    /// </summary>
    public static bool 각가(string name, string content)
    {
        if (!name.EndsWith(".txt"))
            name = name + ".txt";

        if (current_path.child_nodes.Find(n => n.name == name) != null)
            return false;

        갇 node = new 갇(name, false, current_path, 갅.Txt, 갆.None);
        node.갲(content);
        current_path.child_nodes.Add(node);
        return true;
    }

    /// <summary>
    /// Reads a text file from a fixed folder like 감갰, with its own suffix, separator and message
    /// literals.
    /// </summary>
    public static string 각갭갹(string name)
    {
        if (!name.EndsWith("I9VDcU1/rFpAUd9tZWKAxQyzDkoMYgL9lYpiDR8XEzc="))
            name = name + "yMHBVN9eTRhTj5EySCsVMEr5ecXJm3rB0kbbwxyeOik=";

        string folder = "Pqeko6Es5q5m9fd80dC0anUywyWdTW4tRv+BmYKK/LQ=";
        string[] parts = folder.Split('\u001D', StringSplitOptions.RemoveEmptyEntries);
        갇 current = root;

        for (int i = 0; i < parts.Length; i++)
        {
            current = current.child_nodes.Find(n => n.name == parts[i]);
        }

        갇 file = current.child_nodes.Find(n => n.name == name);
        if (file == null)
            return "Qidp3RPiA6KkEtPumolID4AHETwR2T/cAmcQFO50xp8=";

        if (file.type_file != 갅.Txt)
            return "aPOhh3GPHhPKX9Ok/vABkXFN6tsVi/A5d1yhqk0r3Pk=";

        return file.갳();
    }
    #endregion
}
