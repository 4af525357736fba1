// Stand-in for Visual Studio's automation model (EnvDTE): only the members the plug-in calls.
using System;
using System.IO;

namespace EnvDTE
{
    public class DTE
    {
        public DTE(Solution solution) { Solution = solution; StatusBar = new StatusBar(); }
        public Solution Solution { get; private set; }
        public StatusBar StatusBar { get; private set; }
    }

    public class Solution
    {
        public Solution(string fullName) { FullName = fullName; }
        public string FullName { get; private set; }
    }

    public class StatusBar
    {
        private string text;
        /// <summary>
        /// Setting the text also writes it to the console in this stub; Visual Studio only shows it
        /// in its status bar.
        /// </summary>
        public string Text { get { return text; } set { text = value; Console.WriteLine(value); } }
    }

    public class Project
    {
        public Project(string fullName) { FullName = fullName; }
        public string Name { get { return Path.GetFileNameWithoutExtension(FullName); } }
        public string FullName { get; private set; }
    }

    public class ProjectItem
    {
        public ProjectItem(string name) { Name = name; }
        public string Name { get; private set; }
    }
}
