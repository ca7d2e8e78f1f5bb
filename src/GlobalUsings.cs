global using Tools = Shared.Tools;
