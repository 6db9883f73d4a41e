using System;

/// <summary>
/// The player's state of one task: progress toward TaskConfig.conditionParam1, whether the reward
/// was taken, and the daily time window of a timed task (type 2).
/// </summary>
internal class TaskProp
{
    private int _id;
    private int _progress;
    private bool _finished;
    private DateTime _startTime;
    private DateTime _endTime;

    public int ID
    {
        get { return _id; }
    }

    public TaskConfig Conf
    {
        get { return TaskConfig.dic.ContainsKey(_id) ? TaskConfig.dic[_id] : null; }
    }

    public int Progress
    {
        get { return _progress; }
    }

    /// <summary>
    /// True once the reward has been taken.
    /// </summary>
    public bool Finished
    {
        get { return _finished; }
    }

    public DateTime startTime
    {
        get { return _startTime; }
    }

    public DateTime endTime
    {
        get { return _endTime; }
    }

    /// <summary>
    /// True when the reward can be taken now, by the task screen's rule: a timed task strictly inside
    /// its window (time of day), any other task once its progress reaches the target.
    /// </summary>
    public bool Claimable
    {
        get
        {
            TaskConfig conf = Conf;
            if (conf == null || _finished)
            {
                return false;
            }
            if (conf.type == 2)
            {
                TimeSpan now = (App.Clock != null ? App.Clock.LocalTime : DateTime.Now).TimeOfDay;
                return now > _startTime.TimeOfDay && now < _endTime.TimeOfDay;
            }
            return _progress >= conf.conditionParam1;
        }
    }

    public void Parse(TaskWrap wrap)
    {
        _id = wrap.taskID;
        _progress = wrap.progress;
        _finished = wrap.finished;
        _startTime = DateTimeUtils.GetDateTimeByUTC(wrap.startTime);
        _endTime = DateTimeUtils.GetDateTimeByUTC(wrap.endTime);
    }
}
