/*
 * ToolLogProgress reports messages, warnings and fatal errors and hands out a cancellation token;
 * ToolProgress extends it with setting, advancing and enlarging a step count.
 */
using System.Threading;

namespace Tools
{
	public interface ToolLogProgress
	{
		void showMessage(string message);
		void showInformational(string message);
		void fatalError(string message);
		void warning(string message);
		CancellationToken getCancellationToken();
	}
	
	public interface ToolProgress : ToolLogProgress
	{
		void setTotalProgressSteps(int totalProgress);
		void setProgressStep(int curProgress);
		void incrementProgressStep(int incrementProgress);
		void addToTotalProgressSteps(int extraSteps);
	}
}
