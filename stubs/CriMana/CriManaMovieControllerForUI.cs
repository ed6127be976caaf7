// Stand-in for CRI Sofdec's CriManaMovieControllerForUI: the movie component for UI screens; it plays as CriManaMovieMaterial does.
public class CriManaMovieControllerForUI : CriManaMovieMaterial
{
}
