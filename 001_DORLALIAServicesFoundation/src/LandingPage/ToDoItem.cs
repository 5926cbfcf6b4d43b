/*
 * Holds one to-do entry: its ID, owning user ID, text, due date and completion flag, marked for
 * TypeScript interface generation.
 */
using System;
using DORLALIA.Services.Foundation.Common;
using Newtonsoft.Json;
using T4TS;

namespace DORLALIA.Services.Foundation.LandingPage
{
    [TypeScriptInterface]
    public class ToDoItem
    {
        public int ToDoID { get; set; }
        public int UserID { get; set; }
        public string Content { get; set; }
        public DateTime DueDate { get; set; }
        public bool IsComplete { get; set; }
    }
}
