/*
 * Turns raw position updates into a fixed number of progress ticks per episode and counts finished
 * episodes within a season, reporting each step through ProgressEvent. Callers run StartSeason,
 * then StartEpisode, RawTick and EndEpisode for each episode, and finally EndSeason. RawLength and
 * TicksPerEpisode together set the tick size that RawTick uses.
 */
using System;

namespace DordeRo.Plumbing {
  /// <summary>
  /// Holds the same four values that TriggerProgressEvent passes to ProgressEvent handlers.
  /// </summary>
  public class ProgressTickerEventArgs : EventArgs {
    public int Progress { get; set; }
    public int MaxProgress { get; set; }
    public ProgressTickerStatus Status { get; set; }
    public string Name { get; set; }

    public ProgressTickerEventArgs(int progress, int maxProgress, ProgressTickerStatus status, string name) {
      this.Progress = progress;
      this.MaxProgress = maxProgress;
      this.Status = status;
      this.Name = name;
    }
  }

  public class ProgressTicker {
    private long rawLength;
    public event ProgressTickerEventDelegate ProgressEvent;

    private int ticksPerEpisode;
    private long tickLength;

    private long lastCurrent;
    private long currentPositionBuffer;
    private int ticks;
    private string episodeName;

    private string seasonName;
    private int seasonTicks;
    private int totalEpisodes;

    public int TotalEpisodes {
      get { return totalEpisodes; }
      set { totalEpisodes = value; }
    }

    public int TicksPerEpisode {
      get { return ticksPerEpisode; }
      set { 
        ticksPerEpisode = value; 
        Recalc();
      }
    }

    public ProgressTicker() {
      ticksPerEpisode = 50;
      Recalc();
    }

    public long RawLength {
      get { return rawLength; }
      set { 
        rawLength = value;
        Recalc();
      }
    }

    private void Recalc() {
      // Raw units per tick, rounded to nearest: a RawLength of 1030 with 50 ticks gives 20.6 + 0.5
      // = 21.1, which truncates to 21.
      tickLength = (int) (1.0*rawLength/ticksPerEpisode + 0.5);
    }

    public void RawTick(long current, bool exiting) {
      // Only the change since the last call is added, so positions are measured from the episode
      // start, where StartEpisode resets lastCurrent to 0.
      currentPositionBuffer += (current - lastCurrent);
      lastCurrent = current;

      if (!exiting) {
        if(tickLength > 0) {
          // Emits one tick per full tickLength and keeps the remainder: with tickLength 20, a jump
          // from 0 to 45 emits two ticks and leaves 5. Ticking stops once ticksPerEpisode is
          // reached.
          while(currentPositionBuffer >= tickLength && ticks < ticksPerEpisode) {
            currentPositionBuffer -= tickLength;
            ticks++;
            this.TriggerProgressEvent(ticks, ticksPerEpisode, ProgressTickerStatus.TickEpisode, episodeName);
          }
        }
      } else {
        // On exit, an episode that has started ticking but not finished gets exactly one more
        // tick, not a jump to the maximum.
        if(ticks > 0 && ticks < ticksPerEpisode) {
          ticks++;
          this.TriggerProgressEvent(ticks, ticksPerEpisode, ProgressTickerStatus.TickEpisode, episodeName);
        }
      }
    }

    public void StartEpisode(string episodeName) {
      this.episodeName = episodeName;
  
      this.Recalc();

      lastCurrent = 0;
      currentPositionBuffer = 0;
      ticks = 0;

      this.TriggerProgressEvent(ticks, ticksPerEpisode, ProgressTickerStatus.StartEpisode, episodeName);
    }

    public void EndEpisode() {
      this.TriggerProgressEvent(ticks, ticksPerEpisode, ProgressTickerStatus.EndEpisode, episodeName);

      // Season progress advances only when TotalEpisodes is positive.
      if (totalEpisodes > 0) {
        seasonTicks++;
        this.TriggerProgressEvent(seasonTicks, totalEpisodes, ProgressTickerStatus.TickSeason, seasonName);
      }
    }

    public void StartSeason(string seasonName) {
      this.seasonName = seasonName;
      seasonTicks = 0;

      this.TriggerProgressEvent(seasonTicks, totalEpisodes, ProgressTickerStatus.StartSeason, seasonName);
    }

    public void EndSeason() {
      this.TriggerProgressEvent(seasonTicks, totalEpisodes, ProgressTickerStatus.EndSeason, seasonName);
    }

    internal bool TriggerProgressEvent(int progress, int progressMax, ProgressTickerStatus status, string name) {
      // With no handlers this returns true; with several handlers, the result is the last
      // handler's return value.
      return ProgressEvent == null || ProgressEvent(progress, progressMax, status, name);
    }
  }
}
