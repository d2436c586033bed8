/*
 * Mood codes; cast to int they run 0 (Neutral) to 4 (Calm).
 */
using UnityEngine;

public enum moodState {Neutral, Angry, Sad, Happy, Calm}
