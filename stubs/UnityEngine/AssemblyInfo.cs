// The engine stand-in's assembly attributes: the game assembly's Photon stand-in shares the matchmaker's store on this machine (MatchStore).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Assembly-CSharp")]
