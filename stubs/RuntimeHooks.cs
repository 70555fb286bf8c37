// Stand-ins for the obfuscator's injected runtime hooks. The protection
// runtime is not part of this source; no key, trial or licence is involved, so each hook is an
// empty call that lets the project's code run.
internal sealed class StartupCheck
{
	public static readonly StartupCheck Instance = new StartupCheck();

	public void Verify()
	{
	}
}

internal sealed class RuntimeCheck
{
	public static readonly RuntimeCheck Guard = new RuntimeCheck();

	public void Verify()
	{
	}
}

internal sealed class AccessGuard
{
	public static readonly AccessGuard Current = new AccessGuard();

	public void Verify()
	{
	}
}

internal sealed class RuntimeGuard
{
	public static readonly RuntimeGuard Instance = new RuntimeGuard();

	public void Check()
	{
	}

	public void EnsureInitialized()
	{
	}
}

internal sealed class BindingDiagnostics
{
	public static readonly BindingDiagnostics Instance = new BindingDiagnostics();

	public void Track()
	{
	}
}

internal sealed class Bootstrap
{
	public static readonly Bootstrap Instance = new Bootstrap();

	public void Initialize()
	{
	}
}

namespace SlugTestAcq.Runtime
{
	internal static class Bootstrapper
	{
		public static void Initialize()
		{
		}
	}
}

namespace HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA
{
	internal static class IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN
	{
		public static void GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH()
		{
		}
	}
}
