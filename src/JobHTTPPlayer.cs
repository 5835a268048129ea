// A runner whose race comes from the server rather than from local input.
public class JobHTTPPlayer : JobPlayer
{
}
