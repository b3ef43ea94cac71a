using XSharp;
using VO;
using WindowCommands;

public partial class VoterFileImport {

}
