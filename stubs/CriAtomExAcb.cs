// Stand-in for the CRI audio library's cue sheet data (CriAtomExAcb), which is not here: no member
// of it is called.
public class CriAtomExAcb {
}
