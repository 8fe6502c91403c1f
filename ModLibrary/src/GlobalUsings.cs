// Names the library's files use without importing them.
global using Ellatix.Logging;
global using KeyHash = valdetor.util.KeyHash;
