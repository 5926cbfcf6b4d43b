// Does what Android does when the user opens the app, and no more: creates the launcher activity
// and runs its creation (OnCreate → Forms.Init → LoadApplication), then prints what started.
using System;
using ElvoRa.Droid;

var activity = new MainActivity();
activity.PerformCreate(null);

var app = Xamarin.Forms.Application.Current;
Console.WriteLine($"Activity: {MainActivity.Instance.GetType().FullName}");
Console.WriteLine($"App:      {app.GetType().FullName}");
Console.WriteLine($"MainPage: {app.MainPage?.GetType().FullName ?? "(none)"}");
