# Stand-in for the Salonzz launcher script and its service: a state file beside it records the service.
param([switch]$Stop, [switch]$NoBrowser)
$state = Join-Path $PSScriptRoot 'service.state'
if ($Stop) {
    if (-not (Test-Path $state)) { exit 1 }
    Remove-Item $state
    exit 0
}
Set-Content $state "running browser=$(-not $NoBrowser)"
