// Plays Unity's part for one of the project's scripts: dotnet run --project example -- SCRIPT [STEP ...]
return Host.Run(args);
