' Stand-in for the Windows Media Player ActiveX control (AxWMPLib) and its type library (WMPLib):
' a renderer that these machines do not have. It decodes and shows nothing. play, pause and stop set
' playState and status; while playing, currentPosition follows the clock and stops at the duration,
' which is the length of a WAV file (read with NAudio.Core) and 0, with no end, for anything else.
' Chapters and DVD menus are not available and do nothing.
Imports System.Diagnostics
Imports System.Runtime.InteropServices

Namespace WMPLib

    Public Enum WMPPlayState
        wmppsUndefined = 0
        wmppsStopped = 1
        wmppsPaused = 2
        wmppsPlaying = 3
    End Enum

    <ComImport(), Guid("74C09E02-F828-11D2-A74B-00A0C905F36E")>
    Public Interface IWMPControls
        ReadOnly Property isAvailable(bstrItem As String) As Boolean
        Sub play()
        Sub [stop]()
        Sub pause()
        Property currentPosition As Double
        Sub [next]()
        Sub previous()
    End Interface

    Public Class IWMPMedia
        Public Property duration As Double
    End Class

    Public Class IWMPSettings
        Public Property volume As Integer = 50
    End Class

    Public Class IWMPDVD
        Public Sub topMenu()
        End Sub

        Public Sub titleMenu()
        End Sub
    End Class

    Public Class IWMPClosedCaption
        ''' <summary>
        ''' The name is only stored here, whereas Windows Media Player loads and shows captions from
        ''' this file.
        ''' </summary>
        Public Property SAMIFileName As String = ""
    End Class

    Public Class WMPControls
        Implements IWMPControls

        Private ReadOnly clock As New Stopwatch()
        Private startPosition As Double
        Friend FileName As String = ""
        Friend Duration As Double
        Friend State As WMPPlayState = WMPPlayState.wmppsUndefined

        Public ReadOnly Property isAvailable(bstrItem As String) As Boolean Implements IWMPControls.isAvailable
            Get
                ' Only play, stop and pause are recognized; any other item name, such as next or
                ' fastForward, gives False, whereas Windows Media Player also reports availability
                ' for those.
                Select Case bstrItem
                    Case "play", "stop"
                        Return FileName <> ""
                    Case "pause"
                        Return State = WMPPlayState.wmppsPlaying
                End Select
                Return False
            End Get
        End Property

        Public Property currentPosition As Double Implements IWMPControls.currentPosition
            Get
                If State <> WMPPlayState.wmppsPlaying Then Return startPosition
                Dim position As Double = startPosition + clock.Elapsed.TotalSeconds
                If Duration > 0 AndAlso position >= Duration Then
                    State = WMPPlayState.wmppsStopped
                    startPosition = Duration
                    Return Duration
                End If
                Return position
            End Get
            Set(value As Double)
                startPosition = Math.Max(0, value)
                If Duration > 0 Then startPosition = Math.Min(startPosition, Duration)
                clock.Restart()
            End Set
        End Property

        Public Sub play() Implements IWMPControls.play
            If FileName = "" Then Return
            If Duration > 0 AndAlso startPosition >= Duration Then startPosition = 0
            State = WMPPlayState.wmppsPlaying
            clock.Restart()
        End Sub

        Public Sub pause() Implements IWMPControls.pause
            startPosition = currentPosition
            State = WMPPlayState.wmppsPaused
        End Sub

        Public Sub [stop]() Implements IWMPControls.stop
            State = WMPPlayState.wmppsStopped
            startPosition = 0
        End Sub

        Public Sub [next]() Implements IWMPControls.next
        End Sub

        Public Sub previous() Implements IWMPControls.previous
        End Sub
    End Class

End Namespace

Namespace AxWMPLib

    Public Class AxWindowsMediaPlayer
        Inherits System.Windows.Forms.Control

        Private ReadOnly player As New WMPLib.WMPControls()

        Public Sub New()
            BackColor = System.Drawing.Color.Black
        End Sub

        Public ReadOnly Property Ctlcontrols As WMPLib.IWMPControls
            Get
                Return player
            End Get
        End Property

        Public Property uiMode As String = "full"

        Public ReadOnly Property settings As New WMPLib.IWMPSettings()

        Public ReadOnly Property dvd As New WMPLib.IWMPDVD()

        Public ReadOnly Property closedCaption As New WMPLib.IWMPClosedCaption()

        Private urlText As String = ""

        ' "file://path" opens a file; a disc address ("wmpdvd://...") opens nothing that plays here.
        Public Property URL As String
            Get
                Return urlText
            End Get
            Set(value As String)
                urlText = value
                ' Setting URL here leaves the player stopped, unlike Windows Media Player, which
                ' starts playing the new URL by itself while its autoStart setting is on, as it is
                ' by default.
                player.stop()
                player.FileName = ""
                player.Duration = 0
                If value.StartsWith("file://") Then
                    player.FileName = value.Substring("file://".Length)
                    Try
                        Using reader As New NAudio.Wave.WaveFileReader(player.FileName)
                            player.Duration = reader.TotalTime.TotalSeconds
                        End Using
                    Catch ex As Exception
                    End Try
                End If
            End Set
        End Property

        Public ReadOnly Property currentMedia As WMPLib.IWMPMedia
            Get
                If player.FileName = "" Then Return Nothing
                Return New WMPLib.IWMPMedia() With {.duration = player.Duration}
            End Get
        End Property

        Public ReadOnly Property playState As WMPLib.WMPPlayState
            Get
                ' Reading the position ends a playback that has reached the duration.
                Dim position As Double = player.currentPosition
                Return player.State
            End Get
        End Property

        Public ReadOnly Property status As String
            Get
                Select Case playState
                    Case WMPLib.WMPPlayState.wmppsPlaying
                        Return "再生中"
                    Case WMPLib.WMPPlayState.wmppsPaused
                        Return "一時停止"
                    Case WMPLib.WMPPlayState.wmppsStopped
                        Return "停止"
                End Select
                Return ""
            End Get
        End Property
    End Class

End Namespace
