// The engine's log, under the short name every Spheres file uses.
global using Log = Valdetor.App.Log;
